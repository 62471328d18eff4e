/*
 * Inventory of MaterialModel items keyed by uint, via the generic base.
 */
namespace Cook2.Town
{
    public class MaterialInventory : Inventory<uint, MaterialModel>
    {
        public MaterialInventory() : base()
        {

        }
    }
}
