namespace Cook2
{
	/// <summary>
	/// 레시피 보관 위치 (RecipeStoragePanel 의 ContainerToggleGroup 순서)
	/// </summary>
	public enum RecipeLocation
	{
		Inventory = 0,
		Store = 1,
		UserRecipe = Inventory,	// the user's own recipes: the filter window's name for the inventory
	}
}
