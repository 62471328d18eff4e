using UnityEngine;

//==============================================
// comment : 마을 오브젝트 스파인 (SkeletonAnimation 재생)
//           SetSpineData : 스켈레톤 데이터 설정,  PlayAnimation : 0번 트랙 재생
//           Depth : 그리는 순서 (MeshRenderer.sortingOrder),  position : 월드 좌표
//==============================================
[RequireComponent(typeof(SkeletonAnimation))]
public class SpineController : MonoBehaviour
{
	private SkeletonAnimation m_animation;

	public new SkeletonAnimation animation
	{
		get
		{
			if (m_animation == null)
			{
				m_animation = GetComponent<SkeletonAnimation>();
				if (m_animation == null)
				{
					m_animation = gameObject.AddComponent<SkeletonAnimation>();
				}
			}
			return m_animation;
		}
	}

	public int Depth
	{
		get
		{
			MeshRenderer renderer = GetComponent<MeshRenderer>();
			return renderer != null ? renderer.sortingOrder : 0;
		}
		set
		{
			MeshRenderer renderer = GetComponent<MeshRenderer>();
			if (renderer == null)
			{
				renderer = gameObject.AddComponent<MeshRenderer>();
			}
			renderer.sortingOrder = value;
		}
	}

	public Vector3 position
	{
		get { return transform.position; }
		set { transform.position = value; }
	}

	// scale : 스켈레톤 데이터의 단위 크기 (에셋 임포트 시 정해진다)
	public void SetSpineData(SkeletonDataAsset skeletonDataAsset, float scale = 0.01f)
	{
		animation.skeletonDataAsset = skeletonDataAsset;
		animation.Initialize(true);
	}

	public Spine.TrackEntry PlayAnimation(string animationName, bool loop = false)
	{
		if (animation.state == null || string.IsNullOrEmpty(animationName))
		{
			return null;
		}

		animation.loop = loop;
		return animation.state.SetAnimation(0, animationName, loop);
	}

	// 터치 판정 (콜라이더) 사용 여부
	public void EnableCollider(bool enabled)
	{
		Collider[] colliders = GetComponentsInChildren<Collider>(true);
		for (int i = 0; i < colliders.Length; i++)
		{
			colliders[i].enabled = enabled;
		}

		Collider2D[] colliders2D = GetComponentsInChildren<Collider2D>(true);
		for (int i = 0; i < colliders2D.Length; i++)
		{
			colliders2D[i].enabled = enabled;
		}
	}
}
