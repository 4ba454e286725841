namespace TELTATRO.TaskSchedulerKit
{
    /// <summary>
    /// The kit's string table. No translated table ships with the kit, so Get gives back the text.
    /// </summary>
    public static class S
    {
        public static string Get(int id, string text)
        {
            return text;
        }
    }
}
