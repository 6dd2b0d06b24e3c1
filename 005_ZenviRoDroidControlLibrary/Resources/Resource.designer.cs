namespace ZenviRo.Droid.ControlLibrary
{
	/// <summary>
	/// The library's resource ids (its R). As in every Android library, the fields are not constants:
	/// the application's ids replace them when the application starts (ResourceIdManager.UpdateIdValues).
	/// </summary>
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Attribute
		{
			public static int border = 2130772317;
			public static int border_color = 2130772318;
			public static int border_width = 2130772319;
			public static int shadow = 2130772320;
			public static int shadow_color = 2130772321;
			public static int shadow_radius = 2130772322;
		}

		public partial class Dimension
		{
			public static int default_map_marker_size = 2131427467;
			public static int default_map_marker_text_size = 2131427468;
		}

		public partial class Drawable
		{
			public static int cell_phone_icon = 2130837621;
			public static int map_marker = 2130837748;
			public static int map_marker_round = 2130837749;
			public static int triangle_white_rotated = 2130837837;
			public static int shape_circle = 2132803584;
			public static int shape_diamond = 2132803585;
			public static int shape_square = 2132803586;
			public static int shape_right_triangle = 2132803587;
			public static int shape_left_triangle = 2132803588;
		}

		public partial class Id
		{
			public static int markerBottomLayer = 2131494053;
			public static int markerTopLayer = 2131494054;
			public static int cbState = 2131493260;
			public static int ivQuestionGroupNumber = 2131493256;
			public static int tvQuestionGroup = 2131493257;
			public static int tvQuestionGroupPoints = 2131493258;
			public static int tvQuestionItem = 2131493259;
		}

		public partial class String
		{
			public static int Common_Confirm = 2131296353;
			public static int recycle_point = 2131298352;
			public static int recycle_without_group = 2131298353;
		}

		public partial class Style
		{
			public static int AlertDialogTheme = 2132803600;
			public static int AlertDialogThemeOld = 2132803601;
		}

		public partial class Color
		{
			public static int blue = 2131230971;
		}

		public partial class Layout
		{
			public static int recycle_certification_question_group_item = 2130903590;
			public static int recycle_certification_question_item = 2130903591;
		}

		public partial class Styleable
		{
			public static int[] RoundedImageView = new int[] {
				2130772317,
				2130772318,
				2130772319,
				2130772320,
				2130772321,
				2130772322};
			public static int RoundedImageView_border = 0;
			public static int RoundedImageView_border_color = 1;
			public static int RoundedImageView_border_width = 2;
			public static int RoundedImageView_shadow = 3;
			public static int RoundedImageView_shadow_color = 4;
			public static int RoundedImageView_shadow_radius = 5;
		}
	}
}
