using System.Windows.Forms;
using Fenvarex.Control;
using Xunit;

namespace Fenvarex.Tests.Controls
{
	[Collection("WinForms")]
	public class NumberEditTests
	{
		/// <summary>A NumberEdit whose typed text is confirmed with Enter, as the user does.</summary>
		class TypedNumberEdit : NumberEdit
		{
			public void Type(string text)
			{
				Text = text;
				OnKeyDown(new KeyEventArgs(Keys.Return));
			}
		}

		[Fact]
		public void TypedExpressionIsEvaluatedAndClampedToRange()
		{
			using (var edit = new TypedNumberEdit { Maximum = 10 })
			{
				edit.Type("2*(3+1)");
				Assert.Equal(8m, edit.Value);
				edit.Type("6*7");
				Assert.Equal(10m, edit.Value);
			}
		}

		[Theory]
		[InlineData("abc")]   // refused before evaluation
		[InlineData("2*(")]   // refused by the script engine
		public void InvalidTextKeepsTheValueBefore(string text)
		{
			using (var edit = new TypedNumberEdit())
			{
				edit.Type("3");
				edit.Type(text);
				Assert.Equal(3m, edit.Value);
				Assert.Equal("3", edit.Text);
			}
		}
	}
}
