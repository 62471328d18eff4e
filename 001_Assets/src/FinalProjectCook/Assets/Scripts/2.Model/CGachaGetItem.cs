/*
 * A plain data holder implementing IModel that carries one instance each of recipe, object, shop
 * item, tool, material, goods, character and user-recipe info, plus point, experience and per-kind
 * counters. The constructor fills every reference field with a freshly created object and zeroes
 * every number, so a reader can touch any member of a new instance without a null check and sees
 * zero counts until a caller assigns them.
 */
using Cook2.MVC;
using GameProtocol;

public class CGachaGetItem : IModel
{
    public NRecipeInfo              recipeInfo          ;
    public ObjectInfo               objectInfo          ;
    public ShopItemInfo             shopItemInfo        ;
    public ToolData                 toolData            ;
    public MaterialData             materialData        ;
    public NTotalGoods              totalGoods          ;
    public CCharacterInfo           characterInfo       ;
    public CUserRecipeInfo          userrecipeInfo      ;
    public int                      PecoriPoint 	    ;  
    public ulong                    Exp                 ;
    public int                      materialCount       ;
    public int                      shopitemCount       ;
    public int                      toolCount           ;
    public CGachaGetItem(int id=0)
    {
        recipeInfo = new NRecipeInfo();
        objectInfo = new ObjectInfo();
        shopItemInfo = new ShopItemInfo();
        toolData = new ToolData();
        materialData = new MaterialData();
        totalGoods = new NTotalGoods();
        characterInfo = new CCharacterInfo();
        userrecipeInfo = new CUserRecipeInfo();
        PecoriPoint = 0;
        Exp = 0;
        materialCount = 0;
        shopitemCount = 0;
        toolCount = 0;
    }
};
