/*
 * Defines string keys for selection messages and exposes one lazily created shared instance, since
 * the constructor is private.
 */
namespace PostOp.Shared
{
	public class BaseDataMessage
	{



		static BaseDataMessage instance;
		public const string DepartmentSelected = "DepartmentSelected";
		public const string HospitalSelected = "HospitalSelected";
		public const string TemplateSelected = "TemplateSelected";
		public const string RegionSelected = "RegionSelected";
		/// <summary>
		/// Repeats only the department and hospital keys, taking the outer constants so both sets
		/// stay equal.
		/// </summary>
		public static class MessageType
		{
			public const string DepartmentSelected = BaseDataMessage.DepartmentSelected;
			public const string HospitalSelected = BaseDataMessage.HospitalSelected;
		}

		BaseDataMessage()
		{
		}

		public static BaseDataMessage Instance
		{
			get
			{
				// The object is built on the first read of Instance, and later reads return that
				// same object.
				if (instance == null)
				{
					instance = new BaseDataMessage();
				}
				return instance;
			}
		}
	}
}
