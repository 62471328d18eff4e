/*
 * Holds shared tutorial constants: actor scale and facing, the fade mask colours and tween time,
 * fixed content indexes, grid cells for placed actors and furniture, and a cook time.
 */
using UnityEngine;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Registry
	{
		public static float ACTOR_INITIALIZE_SCALE	= 0.85f;
		/// <summary>
		/// Vector3 values are stored into Vector2 fields, so z is dropped; the x of -1 in
		/// RIGHT_SCALE mirrors a sprite horizontally.
		/// </summary>
		public static Vector2 LEFT_SCALE			= new Vector3( 1.0f, 1.0f);
		public static Vector2 RIGHT_SCALE			= new Vector3(-1.0f, 1.0f);
		public static Color START_MASK_COLOR		= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		/// <summary>
		/// The mask runs from fully transparent black to black at alpha 196/255, about 0.77.
		/// </summary>
		public static Color END_MASK_COLOR			= new Color(0.0f, 0.0f, 0.0f, 196.0f / 255.0f);
		public const float TWEEN_ANIMATION_TIME		= 0.5f;

		public const int TUTORIAL_DEFAULT_CHEF_INDEX		= 20010;
		public const int TUTORIAL_EXTRA_CHEF_INDEX			= 20020;
		public const int TUTORIAL_WAITER_INDEX				= 30010;
		public const int TUTORIAL_DEFAULT_RECIPE_INDEX		= 2505820;
		public const int TUTORIAL_EXTRA_RECIPE_INDEX		= 1300010;
		public const int TUTORIAL_SYNTHESIS_RECIPE_INDEX	= 1300040;
		public const int TUTORIAL_POWDER_INDEX				= 4703640;
		public const int TUTORIAL_MATERIAL_INDEX			= 10070;
		public const int TUTORIAL_FOOD_INDEX				= 2505820;
		public const int TUTORIAL_GUEST_INDEX				= 40010;

		/// <summary>
		/// The static grid and colour fields are not readonly, so any assignment changes them for
		/// every reader.
		/// </summary>
		public static Grid TUTORIAL_GONRO_GRID		= new Grid(3, 0);
		public static Grid TUTORIAL_CHEF_GRID		= new Grid(1, 0);
		public static Grid TUTORIAL_PECORI_GRID		= new Grid(0, 0);
		public static Grid TUTORIAL_DISTRIBUTION_GRID = new Grid(0, 2);

		public static Grid TUTORIAL_GUEST_GRID		= new Grid(0, 0);
		public static Grid TUTORIAL_WAITER_GRID		= new Grid(0, 0);
		public static Grid TUTORIAL_TABLE_GRID		= new Grid(4, 4);
		public static Grid TUTORIAL_CHAIR_GRID		= new Grid(3, 4);

		public static long TUTORIAL_COOK_TIME		= 86400L;
    }
}
