using UnityEngine;

namespace Cook2.MVC
{
	//==============================================
	// comment : 작은 뷰들로 이루어진 뷰 (타운 오브젝트) : 월드 위치, 충돌체, 자신을 가진 부모(씬 단계)
	//==============================================
	public abstract class IViewComposite<T> : IView<T>
	{
		public MonoBehaviour parent { get; set; }

		public virtual Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public virtual void EnableCollider( bool enabled )
		{
		}
	}
}
