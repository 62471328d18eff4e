/*
 * View for an empty farm plot; its event sign board is given the view's depth before base
 * initialization runs.
 */
namespace Cook2.Town
{
    using Cook2.Lib;

    public class FarmPlantationView_Empty : PlantationView_Object
    {
        public SpineController _eventSignBoard;
        protected override void OnInitialize()
        {
            _eventSignBoard.Depth = depth;
            base.OnInitialize();
        }
    }
}
