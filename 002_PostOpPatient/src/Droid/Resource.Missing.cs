namespace PostOp.Patient.Droid
{
    /// <summary>
    /// The resource ids the doctor-list cell renderer names that the Resource designer pieces
    /// lack (the app's own layout and drawables for that cell are not in the repo). The values
    /// follow the last ones of each kind.
    /// </summary>
    public partial class Resource
    {
        public partial class Layout
        {
            public const int NewDoctorCellView = 2130903163;
        }

        public partial class Id
        {
            public const int AvatarImageView = 2131362140;
            public const int Name = 2131362141;
            public const int HospitalName = 2131362142;
            public const int DepartmentName = 2131362143;
            public const int TitleName = 2131362144;
            public const int ActionName = 2131362145;
        }

        public partial class Drawable
        {
            public const int Dynamic_buttonYi_Shape = 2130838073;
            public const int Dynamic_button_Shape = 2130838074;
        }
    }
}
