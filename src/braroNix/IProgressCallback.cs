namespace braroNix
{
    /// <summary>
    /// What a worker may call on a progress display (ProgressWindow implements it).
    /// </summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);

        void Begin();

        void SetRange(int minimum, int maximum);

        void SetText(string text);

        void Increment(int val);

        void StepTo(int val);

        bool IsAborting { get; }

        void End();
    }
}
