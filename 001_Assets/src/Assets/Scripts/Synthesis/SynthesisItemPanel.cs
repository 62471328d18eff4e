using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 합성 목록 한 칸 (SynthesisContent) : 합성 정보 하나와 성공 시 얻는 레시피의 아이콘/이름
//==============================================
public class SynthesisItemPanel : BaseUIObject
{
	public Image RecipeImage;
	public Text RecipeName;

	public RecipeSynthesisData CollectionData { get; private set; }

	public void SetContent(RecipeSynthesisData data)
	{
		CollectionData = data;

		RecipeData pRecipe = (null != data && null != data.SuccessUnit) ? Single.Table.GetRecipeData((int)data.SuccessUnit.Name) : null;

		if (null != RecipeImage)
			RecipeImage.sprite = (null != pRecipe) ? Single.Resource.GetSprite(pRecipe.iconFile) : null;

		if (null != RecipeName)
			RecipeName.text = (null != pRecipe) ? pRecipe.name : string.Empty;
	}
}
