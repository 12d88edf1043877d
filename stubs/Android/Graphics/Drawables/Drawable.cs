// Stands in for the Android SDK's Android.Graphics.Drawables Drawable, ColorDrawable and AnimationDrawable (a plain device, nothing drawn).
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetBounds(int left, int top, int right, int bottom) { }

        public virtual void Draw(Canvas canvas) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }

        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }

        public void Start() => IsRunning = true;

        public void Stop() => IsRunning = false;
    }
}
