/*
 * Undoable texture-generator edit that stores the control's state as a serialized MemoryStream.
 * Run(false) serializes the current state again and registers the command. Undo and redo both
 * perform the same swap of the live state with the stored stream.
 */
using System;
using Fenvarex.BM.Texgen;
using System.IO;

namespace Fenvarex.BM.IdeCore.cmd.Texgen
{
	public class Edit : CommandInterface
	{
		public String Name() { return IdeCore.Resources.CommandString.GenerateTexture; }

        public Edit(Fenvarex.BM.Texgen.Control texgen_control)
		{
			texgen_control_ = texgen_control;
			data_ = texgen_control.Serialize();
		}

		public void Run(bool is_redo)
		{
			if (is_redo == false)
			{
				data_ = texgen_control_.Serialize();
			}
			else
			{
				Undo();
			}

			if (is_redo == false)
			{
				UndoManager.Instance.Add(this);
			}
		}

		public void Undo()
		{
			MemoryStream tmp = texgen_control_.Serialize();
			texgen_control_.Deserialize(data_);
			data_ = tmp;
		}

		Fenvarex.BM.Texgen.Control texgen_control_;
		MemoryStream data_;
	}
}
