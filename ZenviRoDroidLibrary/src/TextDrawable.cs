using Android.Graphics;
using Android.Graphics.Drawables;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// A round coloured badge with a short text in its middle (the letter icons of the report list and
	/// of the customer lists). Built through builder(): BeginConfig().FontSize(..).Bold().EndConfig().BuildRound(text, color).
	/// </summary>
	public partial class TextDrawable : Drawable
	{
		readonly Paint shapePaint;
		readonly Paint textPaint;

		TextDrawable(Builder builder)
		{
			Text = builder.Text;
			Color = builder.Color;
			FontSize = builder.TextSize;
			IsBold = builder.IsBold;

			shapePaint = new Paint(PaintFlags.AntiAlias) { Color = new Color(Color) };
			shapePaint.SetStyle(Paint.Style.Fill);

			textPaint = new Paint(PaintFlags.AntiAlias) { Color = Android.Graphics.Color.White, TextAlign = Paint.Align.Center, TextSize = FontSize };
			textPaint.SetTypeface(IsBold ? Typeface.DefaultBold : Typeface.Default);
		}

		public string Text { get; }

		/// <summary>
		/// The fill colour of the circle as ARGB; the text is white.
		/// </summary>
		public int Color { get; }

		public int FontSize { get; }

		public bool IsBold { get; }

		public override void Draw(Canvas canvas)
		{
			float width = Bounds.Right - Bounds.Left;
			float height = Bounds.Bottom - Bounds.Top;
			float centerX = Bounds.Left + width / 2;
			float centerY = Bounds.Top + height / 2;

			canvas.DrawCircle(centerX, centerY, System.Math.Min(width, height) / 2, shapePaint);
			canvas.DrawText(Text, centerX, centerY + FontSize / 3f, textPaint);
		}

		public static Builder builder() => new Builder();

		/// <summary>
		/// Collects the text settings between BeginConfig and EndConfig, then builds the badge.
		/// </summary>
		public sealed class Builder
		{
			internal string Text { get; private set; } = string.Empty;
			internal int Color { get; private set; }
			internal int TextSize { get; private set; } = -1;
			internal bool IsBold { get; private set; }

			public Builder BeginConfig() => this;

			public Builder FontSize(int size)
			{
				TextSize = size;
				return this;
			}

			public Builder Bold()
			{
				IsBold = true;
				return this;
			}

			public Builder EndConfig() => this;

			public TextDrawable BuildRound(string text, int color)
			{
				Text = text;
				Color = color;
				return new TextDrawable(this);
			}
		}
	}
}
