#pragma warning disable 1591

namespace PostOp.Doctor.Droid {
	// The resource ids ApplicantCellRenderer uses that Resource.designer.cs does not hold: the
	// applicant row layout, its views and its two bundled avatars.
	public partial class Resource {
		public partial class Drawable {
			
			public const  int ic_menu_archives = 2130838259;
			
			public const  int ic_menu_default = 2130838260;
		}
		
		public partial class Layout {
			
			public const  int ApplicantCellView = 2130903040;
		}
		
		public partial class Id {
			
			public const  int UserPhoto = 2131361792;
			
			public const  int Name = 2131361793;
			
			public const  int SexAge = 2131361794;
			
			public const  int StatusTimeText = 2131361795;
			
			public const  int StatusText = 2131361796;
		}
	}
}
#pragma warning restore 1591
