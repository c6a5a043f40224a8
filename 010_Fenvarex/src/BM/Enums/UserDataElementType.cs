using System;

namespace Fenvarex.BM.Enums {
    /// <summary>
    /// The bracketed comments give the native type each element maps to; Bool is stored as an int.
    /// MAX counts the types, so new types belong before it.
    /// </summary>
    public enum UserDataElementType{
        [EnumAttribute("整数","")] Int,     //!< @~english Integer.                    @~japanese 整数. 
        [EnumAttribute("実数","")] Float,   //!< [float] @~english Float.              @~japanese 実数. 
        [EnumAttribute("文字列","")] String,//!< [bmcore::Text] @~english String.      @~japanese 文字列. 
        [EnumAttribute("ベクトル","")] Vector,  //!< [bmcore::Vector3] @~english Vector.  @~japanese ベクトル. 
        [EnumAttribute("色","")] Color,   //!< [bmcore::ColorRGBA] @~english Color.  @~japanese 色. 
        [EnumAttribute("真偽値","")] Bool,   //!< [int] @~english Boolean.              @~japanese 真偽値. 
        MAX,
    };
}
