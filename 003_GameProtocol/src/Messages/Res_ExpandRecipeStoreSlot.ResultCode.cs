// Result codes of Res_ExpandRecipeStoreSlot as the client compares them with Result (0 is success, as for every answer).
namespace GameProtocol
{
  public partial class Res_ExpandRecipeStoreSlot
  {
    public static class ResultCode
    {
      public const int Success = 0;
    }
  }
}
