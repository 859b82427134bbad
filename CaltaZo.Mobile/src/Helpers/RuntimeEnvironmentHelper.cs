namespace CaltaZo.Mobile.Helpers
{
    public static class RuntimeEnvironmentHelper
    {
        public static RuntimeEnvironment CurrentRuntimeEnvironment =>
#if DEBUG
        RuntimeEnvironment.Debug;
#else
        RuntimeEnvironment.Release;
#endif

    }
}
