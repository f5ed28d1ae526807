namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The list header that holds a CaseDropDownHeaderView: its height places the drop-down lists
    /// under the bar.
    /// </summary>
    public interface ICaseDropDownHeaderViewDelegate
    {
        double ViewHeight { get; }
    }
}
