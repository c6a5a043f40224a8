/*
 * Concrete node that adds only a way to copy its parameter storage.
 */
using System;

using Fenvarex.Math;

namespace Fenvarex.BM.IDEParam
{
[Serializable] public class DefaultNode : NodeBase
{
	/// <summary>UberParam_ をコピーする</summary>
	public UberParamStorage CloneUberParamStorage()
	{
		return UberParam.Clone();
	}
}
}
