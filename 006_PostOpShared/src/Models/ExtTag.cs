namespace PostOp.Shared.Models
{
    public class ExtTag : Tag
    {
        /// <summary>
        /// If this is true, then we do not show this tag,
        /// we show "create new tag" instead
        /// </summary>
        private bool _isCreateBtn;
        public bool IsCreateBtn
        {
            get
            {
                return _isCreateBtn;
            }
            set
            {
                // Raising only on a real change avoids needless PropertyChanged events and redraws
                // when a list re-assigns the same flag.
                if (_isCreateBtn == value)
                {
                    return;
                }
                _isCreateBtn = value;
                OnPropertyChanged(nameof(IsCreateBtn));
            }
        }
    }
}
