/*
 * Provides a button that draws an optional bitmap to the left of its text and keeps the icon and
 * text centred as a group. Init reads the icon, size and padding from XML attributes. It also
 * builds the paint and source rectangle that OnDraw needs. Only the constructors that receive
 * attributes call Init. With the other constructors, no icon is read and OnDraw draws the text
 * shifted by the stored size and padding, both zero by default.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AndroidX.AppCompat.Widget;
using WelneRo.Framework.Utils;

namespace WelneRo.Framework.Presentation.Views;

public class IconButton : AppCompatButton
{
    /// <summary>
    /// The icon, its source rectangle and its paint are set together in Init, and only when the
    /// leftIcon attribute yields a bitmap.
    /// </summary>
    private Bitmap _leftIcon = null!;
    private int _leftIconSize;
    private int _leftIconPadding;
    private Rect _leftIconSrc = null!;
    private Paint _leftIconPaint = null!;

    public IconButton(Context context)
        : base(context)
    {
    }

    public IconButton(Context context, IAttributeSet attrs)
        : base(context, attrs)
    {
        Init(context, attrs);
    }

    public IconButton(Context context, IAttributeSet attrs, int defStyleAttr)
        : base(context, attrs, defStyleAttr)
    {
        Init(context, attrs);
    }

    protected IconButton(nint javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// The canvas is shifted right by half of the icon size plus padding. This moves the centred
    /// text so that the icon and text together stay centred.
    /// </summary>
    protected override void OnDraw(Canvas canvas)
    {
        // For example, a size of 24 and padding of 8 give a shift of 16.
        var globalLeftIconOffsetX = (_leftIconSize + _leftIconPadding) / 2;
        canvas.Save();
        canvas.Translate(globalLeftIconOffsetX, 0);

        base.OnDraw(canvas);

        if (_leftIcon is not null)
        {
            var textWidth = Paint.MeasureText(Text);
            // The icon sits left of the centred text, with the padding between them. For example,
            // with a width of 200, text 60 wide, size 24 and padding 8, left = 100 - 30 - 24 - 8 =
            // 38. After the 16 shift it lands at 54–78, and the text spans 86–146.
            var left = (int)(Width / 2f - textWidth / 2 - _leftIconSize - _leftIconPadding);
            var top = Height / 2 - _leftIconSize / 2;

            var leftIconDst = new Rect(left, top, left + _leftIconSize, top + _leftIconSize);

            canvas.DrawBitmap(_leftIcon, _leftIconSrc, leftIconDst, _leftIconPaint);
        }

        // Restores the canvas so the translation made above does not reach later drawing.
        canvas.Restore();
    }

    private void Init(Context context, IAttributeSet attrs)
    {
        // Going through IndexCount and GetIndex visits only the attributes that are actually set.
        // The switch uses when guards because the styleable indexes are compared as values, not as
        // constant patterns.
        var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.IconButton);

        var typedArrayCount = typedArray.IndexCount;
        for (var i = 0; i < typedArrayCount; i++)
        {
            var attr = typedArray.GetIndex(i);

            switch (attr)
            {
                case var _ when attr == Resource.Styleable.IconButton_leftIcon:
                    _leftIcon = BitmapUtils.GetBitmapFromDrawable(typedArray.GetDrawable(attr));
                    break;

                case var _ when attr == Resource.Styleable.IconButton_leftIconSize:
                    _leftIconSize = typedArray.GetDimensionPixelSize(attr, 0);
                    break;

                case var _ when attr == Resource.Styleable.IconButton_leftIconPadding:
                    _leftIconPadding = typedArray.GetDimensionPixelSize(attr, 0);
                    break;
            }
        }

        // The typed array is recycled once all attributes have been read and before the icon is
        // used.
        typedArray.Recycle();

        if (_leftIcon is not null)
        {
            _leftIconPaint = new Paint();
            if (ForegroundTintList is not null)
            {
                // Tints the icon by multiplying it with the default colour of ForegroundTintList.
                _leftIconPaint.SetColorFilter(
                    new PorterDuffColorFilter(new Color(ForegroundTintList.DefaultColor), PorterDuff.Mode.Multiply!));
            }

            // The source rectangle covers the whole bitmap, so DrawBitmap scales all of it into
            // the square destination.
            _leftIconSrc = new Rect(0, 0, _leftIcon.Width, _leftIcon.Height);
        }
    }
}
