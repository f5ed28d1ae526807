namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Result of a location check for a form: inside the hospital, outside it, or no usable GPS
    /// fix.
    /// </summary>
    public enum LocationStatus
    {
        /// <summary>
        /// Implicit underlying values start at 0 in declaration order, so reordering members
        /// changes any value that was stored or compared as a number.
        /// </summary>
        InHospital,
        NotInHospital,
        GPSError
    }

    /// <summary>
    /// Keyboard kind requested by a form field.
    /// </summary>
    public enum KeyboardType
    {
        /// <summary>
        /// Values follow declaration order from 0; insert new members at the end so existing
        /// numeric values keep their meaning.
        /// </summary>
        Default,
        Telephone,
        Num,

        // Names the patient and doctor text pages use.
        Normal = Default,
        Phone = Telephone,
        Number = Num
    }
}
