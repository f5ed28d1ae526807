#pragma warning disable 1591

namespace PostOp.Doctor.Droid {
	// The resource ids CaseGroupCellRenderer uses that the other Resource pieces do not hold: the
	// case group row layout and its views.
	public partial class Resource {
		public partial class Layout {
			
			public const  int MirolorCaseGroupCell = 2130903041;
		}
		
		public partial class Id {
			
			public const  int AgeSex = 2131361797;
			
			public const  int Disease = 2131361798;
			
			public const  int Operation = 2131361799;
			
			public const  int Status = 2131361800;
			
			public const  int Action = 2131361801;
		}
	}
}
#pragma warning restore 1591
