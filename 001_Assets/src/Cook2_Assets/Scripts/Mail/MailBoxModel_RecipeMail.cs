/*
 * Wraps a recipe-mail packet and looks up its recipe data by RecipeId. A missing recipe throws
 * when SelectServerSetting.m_Exception is set, and otherwise leaves RecipeData null.
 */
using System;

using Cook2.MVC;
using GameProtocol;

public class RecipeMailModel : IModel
{
	public RecipeMailModel(NReceiveRecipeMail packet)
	{
		this.Packet = packet;
		this.RecipeData = Single.Table.GetRecipeData((int)packet.RecipeId);
		if (this.RecipeData == null)
		{
			if(SelectServerSetting.m_Exception)
				throw new Exception("RecipeMailModel - Not Found RecipeData!! - " + packet.RecipeId);
			else return;
		}
	}

	public NReceiveRecipeMail Packet { get; private set; }
	public RecipeData RecipeData { get; private set; }
}
