namespace NorneLor.Communication
{
    /// <summary>
    /// State of a queue worker thread.
    /// </summary>
    public enum QueueThreadState 
    { 
        /// <summary>
        /// Thread state is unknwn
        /// </summary>
        Unknown,
        /// <summary>
        /// Thread is runniging as background
        /// </summary>
        Running,
        /// <summary>
        /// thread is terminated
        /// </summary>
        Terminated 
    }
}
