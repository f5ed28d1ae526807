namespace PostOp.Core.Values
{
    /// <summary>
    /// The statistics service's app keys per app, for the test channel and for release, and
    /// whether its debug output is on.
    /// </summary>
    public static class DataAnalyticValues
    {
        public const string AppKeyPatientDroid = "postop-patient-droid-test";
        public const string AppKeyPatientRelDroid = "postop-patient-droid";
        public const string AppKeyDoctorDroid = "postop-doctor-droid-test";
        public const string AppKeyDoctorRelDroid = "postop-doctor-droid";
        public const bool Debug = false;
    }
}
