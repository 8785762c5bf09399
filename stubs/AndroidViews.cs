// Stand-in for Android's views, widgets, graphics and the support library's ViewPager, which cannot be had here:
// plain objects that keep what they are given, with no drawing and no layout.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Views
{
    public enum ViewStates { Visible, Gone }

    public enum TextAlignment { Gravity, Center }

    [Flags]
    public enum GravityFlags { CenterHorizontal = 1, Left = 3, Right = 5 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { }

        public event EventHandler Click;

        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public ViewStates Visibility { get; set; }
        public bool HasOnClickListeners => Click != null;

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return HasOnClickListeners;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => _children[index];
        public void AddView(View child) => _children.Add(child);
        public void RemoveView(View child) => _children.Remove(child);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) => (Width, Height) = (width, height);

            public int Width { get; }
            public int Height { get; }
        }
    }
}

namespace Android.Widget
{
    public enum Orientation { Horizontal, Vertical }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class GridLayout : ViewGroup
    {
        public GridLayout(Context context) : base(context) { }

        public int ColumnCount { get; set; }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; }
        /// <summary>
        /// This is null until SetTextColor is called, whereas Android's CurrentTextColor is always
        /// an int color, taken from the theme by default.
        /// </summary>
        public Color? CurrentTextColor { get; private set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public GravityFlags Gravity { get; set; }
        public JustificationMode JustificationMode { get; set; }

        public void SetTextColor(Color color) => CurrentTextColor = color;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        private ScaleType _scaleType;

        public ImageView(Context context) : base(context) { }

        public enum ScaleType { FitXy, FitCenter }

        public Drawable Drawable { get; private set; }
        public bool AdjustViewBounds { get; set; }

        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetScaleType(ScaleType scaleType) => _scaleType = scaleType;
        public ScaleType GetScaleType() => _scaleType;
    }
}

namespace Android.Text
{
    public enum JustificationMode { None, InterWord }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }
    }

    public sealed class Typeface
    {
        public static readonly Typeface DefaultBold = new Typeface();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
        // The name that the drawable was read under; the host's example shows it in place of the picture.
        public string SourceName { get; private set; }

        /// <summary>
        /// Unlike Android, no picture is decoded: the stream is disposed unread and the drawable
        /// keeps only the given name.
        /// </summary>
        public static Drawable CreateFromStream(Stream stream, string sourceName)
        {
            stream.Dispose();
            return new Drawable { SourceName = sourceName };
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) => Color = color;

        public Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public float CornerRadius { get; private set; }

        public void SetStroke(int width, Color color) => (StrokeWidth, StrokeColor) = (width, color);
        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException();
    }

    /// <summary>
    /// The support library's ViewPager also builds the pages beside the current one and scrolls
    /// between them; this stub builds only the current page and swaps it at once when Adapter or
    /// CurrentItem is set.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter _adapter;
        private int _currentItem;
        private Java.Lang.Object _shown;

        public ViewPager(Context context) : base(context) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; ShowPage(0); }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { ShowPage(value); PageSelected?.Invoke(this, new PageSelectedEventArgs(value)); }
        }

        // One page at a time: the page shown is the pager's only child; the adapter removes the one left.
        private void ShowPage(int position)
        {
            if (_shown != null)
                _adapter.DestroyItem(this, _currentItem, _shown);
            _currentItem = position;
            _shown = position < _adapter.Count ? _adapter.InstantiateItem(this, position) : null;
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) => Position = position;

            public int Position { get; }
        }
    }
}
