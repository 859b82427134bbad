// Stand-in for Lottie.Forms.AnimationView: a view that plays a Lottie animation (a JSON asset). Off a phone
// nothing draws the frames; the view keeps whether it is playing and which frames it plays.
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(object), typeof(AnimationView),
                propertyChanged: (b, o, n) => ((AnimationView)b).OnAutoPlay());

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), true,
                propertyChanged: (b, o, n) => ((AnimationView)b).OnAutoPlay());

        public static readonly BindableProperty RepeatCountProperty =
            BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(AnimationView), 0);

        public static readonly BindableProperty ImageAssetsFolderProperty =
            BindableProperty.Create(nameof(ImageAssetsFolder), typeof(string), typeof(AnimationView));

        public object Animation
        {
            get => GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        public int RepeatCount
        {
            get => (int)GetValue(RepeatCountProperty);
            set => SetValue(RepeatCountProperty, value);
        }

        public string ImageAssetsFolder
        {
            get => (string)GetValue(ImageAssetsFolderProperty);
            set => SetValue(ImageAssetsFolderProperty, value);
        }

        /// <summary>Whether the animation is playing; null frames mean the whole animation.</summary>
        public bool IsAnimating { get; private set; }

        public int? MinFrame { get; private set; }

        public int? MaxFrame { get; private set; }

        public void PlayAnimation()
        {
            MinFrame = null;
            MaxFrame = null;
            IsAnimating = Animation != null;
        }

        public void PlayMinAndMaxFrame(int minFrame, int maxFrame)
        {
            MinFrame = minFrame;
            MaxFrame = maxFrame;
            IsAnimating = Animation != null;
        }

        public void StopAnimation()
        {
            IsAnimating = false;
        }

        void OnAutoPlay()
        {
            if (AutoPlay && Animation != null && !IsAnimating)
            {
                PlayAnimation();
            }
        }
    }
}
