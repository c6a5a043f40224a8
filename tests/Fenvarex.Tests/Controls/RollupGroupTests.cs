/*
 * Checks that a rollup group's controls export to a byte stream and import back only into a group
 * of the same name. It also checks that a column layout hands a dropped group file to its matching
 * group, and how that layout places groups in columns. MakeGroup builds each group with the same
 * keyed rows, and SetValues and AssertValues write and check one fixed set of values. Export
 * serializes a group through SeriarizeUtility, and each import reads those bytes into a second
 * group.
 */
using System.IO;
using System.Linq;
using Fenvarex.Control;
using Xunit;

namespace Fenvarex.Tests.Controls
{
	[Collection("WinForms")]
	public class RollupGroupTests
	{
		/// <summary>A group with a number, a check box and a text row, plus `extra` more number rows.</summary>
		static RollupControlGridPanel MakeGroup(string name, int extra = 0)
		{
			// Rows are added between BeginLayout and EndLayout and are made visible by key only
			// after EndLayout. The extra rows, Extra0, Extra1 and so on, make a group taller,
			// which the column test relies on.
			var group = new RollupControlGridPanel { Name = name };
			bool is_new = false;
			group.BeginLayout();
			group.AddInputControl("Count", "Count", typeof(NumberEdit), RollupControlGridPanel.ControlWidthType.Auto, ref is_new);
			group.AddInputControl("Loop", "Loop", typeof(Fenvarex.Control.CheckBox), RollupControlGridPanel.ControlWidthType.Auto, ref is_new);
			group.AddInputControl("Label", "Label", typeof(Fenvarex.Control.TextBox), RollupControlGridPanel.ControlWidthType.Auto, ref is_new);
			for (int i = 0; i < extra; i++)
				group.AddInputControl("Extra" + i, "Extra", typeof(NumberEdit), RollupControlGridPanel.ControlWidthType.Auto, ref is_new);
			group.EndLayout();
			foreach (var key in new[] { "Count", "Loop", "Label" }.Concat(Enumerable.Range(0, extra).Select(i => "Extra" + i)))
				group.SetControlVisible(key, true);
			return group;
		}

		static byte[] Export(RollupControlGridPanel group)
		{
			using (var stream = new MemoryStream())
			{
				// The group's Name is written along with its controls. An import is matched
				// against the receiving group's name, as
				// FileOfAnotherGroupIsRefusedAndLeavesValues shows.
				Assert.True(SeriarizeUtility.SerializeXmlForGroup(stream, group.Controls, group.Name, false));
				return stream.ToArray();
			}
		}

		static void SetValues(RollupControlGridPanel group)
		{
			((NumberEdit)group.FindControlByKey("Count")).Value = 42;
			((Fenvarex.Control.CheckBox)group.FindControlByKey("Loop")).Checked = true;
			group.FindControlByKey("Label").Text = "smoke";
		}

		static void AssertValues(RollupControlGridPanel group)
		{
			Assert.Equal(42m, ((NumberEdit)group.FindControlByKey("Count")).Value);
			Assert.True(((Fenvarex.Control.CheckBox)group.FindControlByKey("Loop")).Checked);
			Assert.Equal("smoke", group.FindControlByKey("Label").Text);
		}

		[Fact]
		public void GroupExportsToBmgrpAndImportsIntoAnotherGroup()
		{
			using (var source = MakeGroup("Emitter"))
			using (var target = MakeGroup("Emitter"))
			{
				SetValues(source);
				byte[] file = Export(source);
				// Both groups have the same rows and the same group name, so every value set on
				// the source must reach the target.
				Assert.True(SeriarizeUtility.DeserializeXmlForGroup(target.Controls, new MemoryStream(file), target.Name));
				AssertValues(target);
			}
		}

		[Fact]
		public void FileOfAnotherGroupIsRefusedAndLeavesValues()
		{
			using (var source = MakeGroup("Emitter"))
			using (var target = MakeGroup("Color"))
			{
				SetValues(source);
				((NumberEdit)target.FindControlByKey("Count")).Value = 7;
				// Bytes from an Emitter group are refused with false by a group named Color. Count
				// keeps its 7, so nothing is applied partially.
				Assert.False(SeriarizeUtility.DeserializeXmlForGroup(target.Controls, new MemoryStream(Export(source)), target.Name));
				Assert.Equal(7m, ((NumberEdit)target.FindControlByKey("Count")).Value);
			}
		}

		[Fact]
		public void DroppedFileIsPassedToTheGroupItBelongsTo()
		{
			using (var layout = new ColumnLayoutPanel())
			{
				var color = MakeGroup("Color");
				var emitter = MakeGroup("Emitter");
				layout.Controls.Add(color);
				layout.Controls.Add(emitter);
				using (var source = MakeGroup("Emitter"))
				{
					SetValues(source);
					// The file is handed to the Color group, yet the layout passes it on to the
					// group named Emitter and returns true.
					Assert.True(layout.PassDragFileToOtherGroup(color, new MemoryStream(Export(source))));
					AssertValues(emitter);

					// A folder dropped together with a group file is skipped.
					string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
					Directory.CreateDirectory(dir);
					string file = Path.Combine(dir, "emitter.bmgrp");
					File.WriteAllBytes(file, Export(source));
					var target = MakeGroup("Emitter");
					layout.Controls.Add(target);
					var drop = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, new[] { dir, file });
					// OnDragDrop is protected, so it is called through reflection with a drop that
					// holds the folder first and the file second. The values still arrive, so the
					// folder entry is passed over rather than stopping the drop.
					typeof(System.Windows.Forms.Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(target, new object[] { new System.Windows.Forms.DragEventArgs(drop, 0, 0, 0, System.Windows.Forms.DragDropEffects.Copy, System.Windows.Forms.DragDropEffects.Copy) });
					AssertValues(target);
				}
			}
		}

		[Theory]
		[InlineData(LayoutType.ToRight, 0)]        // groups are dealt round-robin
		[InlineData(LayoutType.FlexibleRight, 1)]  // the next group goes under the shortest column
		public void ColumnLayoutPanelPlacesGroupsInColumns(LayoutType type, int fourth_column)
		{
			// At Width 500 three columns fit, as the first three Left values show. A, with four
			// extra rows, is the tallest group and B the shortest.
			using (var layout = new ColumnLayoutPanel { Width = 500, LayoutType = type })
			{
				var groups = new[] { MakeGroup("A", 4), MakeGroup("B"), MakeGroup("C", 2), MakeGroup("D") };
				layout.BeginLayout();
				layout.Controls.AddRange(groups);
				layout.EndLayout();

				int width = groups[1].Left - groups[0].Left;
				Assert.True(width > 0);
				Assert.Equal(new[] { 0, width, 2 * width }, groups.Take(3).Select(g => g.Left));
				// With round-robin dealing the fourth group returns to column 0, under A. With
				// FlexibleRight it goes under B, the shortest, in column 1. Either way its Top
				// equals the Bottom of the group above it.
				Assert.Equal(fourth_column * width, groups[3].Left);
				Assert.Equal(groups[fourth_column].Bottom, groups[3].Top);
			}
		}
	}
}
