// Stand-in for HttpTracer.Logger.ILogger: where HttpTracer writes the HTTP traffic it traces.
namespace HttpTracer.Logger
{
    public interface ILogger
    {
        void Log(string message);
    }
}
