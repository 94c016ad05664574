namespace gongkao2008
{
    /// <summary>
    /// The optical-mark card reader (选读卡器) as the reading forms hold it: ReadInfomation and
    /// GradePaper keep one delegate of each type and the opener binds them before showing the form.
    /// </summary>
    public class SelectDukaqi
    {
        // Sends one ASCII command to the reader, e.g. "/ " (status), "001"+210 spaces+"/" (read
        // a card), "-/" (pause), "SP n/" (speed).
        public delegate int OmrST(byte[] command);

        // Writes the reader's reply to the last command into the caller's 256-byte buffer, in
        // place, padded with NULs.
        public delegate int OmrGT(byte[] reply);

        // The reader's two calls, for the opener: form.OmrS = SelectDukaqi.OmrS; form.OmrG = SelectDukaqi.OmrG;
        public static readonly OmrST OmrS = OmrReader.Send;
        public static readonly OmrGT OmrG = OmrReader.Get;
    }
}
