/*
 * Lists the option sets the engine wrappers accept; several are cast by value to neet's enum types
 * and others are passed as they are, so the explicit numbers are what the engine sees and must
 * stay as written.
 */
using System.Drawing;

namespace Fenvarex.BM.Texgen.Engine
{
  public enum AmpBlurType
  {
    Square = 0,
    Triangle = 1,
    Gauss = 2,
    Top = 3,
    Bottom = 4,
  }
  public enum ChannelExchangeType
  {
    R_G = 10,
    G_B = 11,
    R_B = 12,
    RgbFromA = 13,
  }

  public enum ChannelSwitchType
  {
    R = 0,
    G = 1,
    B = 2,
    A = 3,
    Immediate = 4,
    Add = 5,
    Mul = 6,
  }
  public enum CombineType
  {
    /// <summary>
    /// Numbering starts at 3 and skips 8, so these values cannot serve as 0-based indexes.
    /// </summary>
    Normal = 3,
    Add = 4,
    Sub = 5,
    Mul = 6,
    Inv = 7,
    SubAlpha = 9,
  }

  public enum FilterClipType
  {
    Color = 0,
    Loop = 1,
    Clamp = 2,
    Mirror = 3,
  }

  public enum LogicalOperationType
  {
    And = 0,
    Or = 1,
    Xor = 2,
    Not = 3,
  }
  public enum NormalMapFilter
  {
    Fine = 0,
    Medium = 1,
    Large = 2,
    VeryLarge = 3,
  }
  public enum NormalMapWrapMode
  {
    Clamp = 0,
    Loop = 1,
    Mirror = 2
  }
  public enum RandomType
  {
    Normal = 0,
    UniformDistribution = 1,
    NormalDistribution = 2,
  }
  public enum SphereLightType
  {
    Pow = 0,
    Cos = 1,
  }
}
