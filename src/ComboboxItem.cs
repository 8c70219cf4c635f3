namespace ZalleVio
{
    /// <summary>
    /// A dropdown entry that shows Text and carries Value.
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
