using Xunit;

// The app is one Xamarin.Forms Application at a time: tests start it one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
