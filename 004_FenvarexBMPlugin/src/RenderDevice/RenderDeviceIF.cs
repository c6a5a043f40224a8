using System;

namespace Fenvarex.BM.Plugin.RenderDevice
{
    /// <summary>
    /// RenderDeviceのデバイスタイプ
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// The only type; RenderDeviceInterfaceManager always asks for DirectX9.
        /// </summary>
        DirectX9,
    }

    /// <summary>
    /// RenderDeviceのテクスチャフィルタリング
    /// </summary>
    public enum TextureFilter
    {
        Point,  
        Linear,
    }

    /// <summary>
    /// RenderDeviceのテクスチャミップフィルタリング
    /// </summary>
    public enum TextureMipFilter
    {
        None,
        Point,
        Linear,
    }

    /// <summary>
    /// RenderDeviceのテクスチャアドレスモード
    /// </summary>
    public enum TextureAddress
    {
        Clamp,
        Wrap,
        Mirror,
    }

    /// <summary>
    /// RenderDevice深度テストタイプ
    /// </summary>
    public enum DepthTestType
    {
        Always,
        Less,
        Greater,
        LessEqual,
        GreaterEqual,
        Equal,
        NotEqual,
    }

    /// <summary>
    /// RenderDeviceのプリミティブ描画タイプ
    /// </summary>
    public enum DrawPrimitiveType
    {
        /// <summary>
        /// The order of these values is shared with the device implementation, so new entries
        /// belong at the end.
        /// </summary>
        LineStrip,
        LineList,
        QuadStrip,
        QuadList,
        TextureQuadStrip,
        TextureQuadList,
    }

    /// <summary>
    /// Used for both the destination and source factors in SetBlendOperation.
    /// </summary>
    public enum BlendOp
    {
        Zero,
        One,
        SrcColor,
        InvSrcColor,
        SrcAlpha,
        InvSrcAlpha,
        DstAlpha,
        InvDstAlpha,
        DstColor,
        InvDstColor,
        
    }

    /// <summary>
    /// RenderDeviceインタフェース
    /// </summary>
    public interface RenderDeviceInterface
    {
        /// <summary>
        /// 初期化
        /// </summary>
        bool Initialize(Int64 WindowHandle, DeviceType Type);

        /// <summary>
        /// 破棄
        /// </summary>
        void Uninitialize();

        /// <summary>
        /// Command実行の抑止
        /// </summary>
        void Lock();

        /// <summary>
        /// Command実行の解除
        /// </summary>
        void Unlock();

        /// <summary>
        /// 描画ウィンドウの変更
        /// </summary>
        bool SetRenderTargetWindow(Int64 WindowHandle);

        /// <summary>
        /// バックバッファの大きさを取得する
        /// </summary>
        UInt32 GetViewportWidth();
        /// <summary>
        /// バックバッファの大きさを取得する
        /// </summary>
        UInt32 GetViewportHeight();

        #region 描画に関する設定

        /// <summary>
        /// 深度テストのタイプを設定する
        /// </summary>
        void SetDepthTestType(DepthTestType Type);

        /// <summary>
        /// 描画ターゲットを中間バッファに変更する
        /// </summary>
        void SetDepthRenderTarget();

        /// <summary>
        /// 描画ターゲットをデフォルトに戻す
        /// </summary>
        void SetDefaultRenderTarget();

        #endregion

        /// <summary>
        /// 指定されたカラーバッファと深度バッファをクリアする
        /// </summary>
        void Clear(byte r, byte g, byte b, byte a);

        /// <summary>
        /// 表画面を入れ替える
        /// </summary>
        void Swap();

        #region テクスチャに関する命令。

        /// <summary>
        /// ピクセルフォーマットが32bitカラーのピクセルフォーマットでバッファを指定して、
        /// テクスチャハンドルを生成する
        /// </summary>
        /// <param name="Width">幅</param>
        /// <param name="Height">高さ</param>
        /// <param name="Pixels">ピクセルバッファのポインタ</param>
        Int64 CreateTextureFromPixelData(UInt32 Width, UInt32 Height, Int64 Pixels);

        /// <summary>
        /// テクスチャハンドルを削除する
        /// </summary>
        void DeleteTexture(Int64 Handle);


        /// <summary>
        /// 指定されたテクスチャを現在のシェーダーステージのシェーダーに適応する
        /// </summary>
        void BindTexture(Int64 Handle, UInt32 Stage, TextureFilter TextureMinFilter, TextureFilter TextureMagFilter, TextureMipFilter TextureMipFilter, TextureAddress TextureAddressU, TextureAddress TextureAddressV);


        #endregion

        #region 頂点バッファに関する命令

        /// <summary>
        /// 頂点バッファを指定したサイズで作成する
        /// </summary>
        Int64 CreateVertexBuffer(UInt32 Size);
        /// <summary>
        /// 頂点バッファを削除する
        /// </summary>
        void DeleteVertexBuffer(Int64 Handle);
        /// <summary>
        /// 頂点バッファを再確保して、未確保の領域が残っている場合は
        /// その頂点バッファの最後に使用した領域をコピーする
        /// </summary>
        void LockVertexBuffer(Int64 Handle, UInt32 NeedSize);
        /// <summary>
        /// 頂点バッファのロックを解除する
        /// </summary>
        void UnlockVertexBuffer(Int64 Handle);
        /// <summary>
        /// 頂点バッファにFloatのパラメータを書き込む
        /// </summary>
        void VertexBuffer_PushFloat(Int64 Handle, Single Value);
        /// <summary>
        /// 頂点バッファにUInt32のパラメータを書き込む
        /// </summary>
        void VertexBuffer_PushUint(Int64 Handle, UInt32 Value);
        /// <summary>
        /// 頂点バッファを指定した座標に指定したストライドのサイズで現在のシェーダーステージのシェーダーにバインドする
        /// </summary>
        void BindVertexBuffer(Int64 Handle, UInt32 Slot, UInt32 Offset, UInt32 Stride);

        #endregion

        #region インデックスバッファに関する命令

        /// <summary>
        /// インデックスバッファを指定したサイズで作成する
        /// </summary>
        Int64 CreateIndexBuffer(UInt32 Size);
        /// <summary>
        /// インデックスバッファを削除する
        /// </summary>
        void DeleteIndexBuffer(Int64 Handle);
        /// <summary>
        /// インデックスバッファを再確保して、未確保の領域が残っている場合は
        /// そのインデックスバッファの最後に使用した領域をコピーする
        /// </summary>
        void LockIndexBuffer(Int64 Handle, UInt32 NeedSize);
        /// <summary>
        /// インデックスバッファのロックを解除する
        /// </summary>
        void UnlockIndexBuffer(Int64 Handle);
        /// <summary>
        /// インデックスバッファに16bitのパラメータを書き込む
        /// </summary>
        void IndexBuffer_PushUShort(Int64 Handle, UInt16 Value);
        /// <summary>
        /// インデックスバッファを現在のシェーダーステージのシェーダーにバインドする
        /// </summary>
        void BindIndexBuffer(Int64 Handle);


        #endregion

        /// <summary>
        /// プリミティブの描画種別を設定する
        /// </summary>
        void SetDrawPrimitiveType(DrawPrimitiveType Type);

        #region マトリックスに関する命令

        /// <summary>
        /// カメラ行列を設定する
        /// </summary>
        void SetViewMatrix(float[] ViewMatrix);

        /// <summary>
        /// 射影行列を設定する
        /// </summary>
        void SetProjectionMatrix(float[] ProjectionMatrix);

        /// <summary>
        /// 画面サイズに依存しないビュー行列を設定する
        /// </summary>
        void Set2DViewMatrix(float x, float y, float z);

        /// <summary>
        /// 座標と回転角度と画面サイズに依存する射影行列を設定する
        /// </summary>
        void Set2DProjectionMatrix(float x, float y, bool IsCenterOrigin, bool IsMappingWindowSize);


        /// <summary>
        /// カメラ行列を取得する
        /// </summary>
        void GetViewMatrix(ref float[] ViewMatrix);
        
        /// <summary>
        /// 射影行列を取得する
        /// </summary>
        void GetProjectionMatrix(ref float[] ProjectionMatrix);
        
        #endregion


        /// <summary>
        /// 一時描画を開始する
        /// </summary>
        void DrawBegin();

        /// <summary>
        /// 一時描画を終了する
        /// </summary>
        void DrawEnd();

        /// <summary>
        /// ビューポートの幅と高さ、アルファブレンディングの種別、
        /// プリミティブの描画種別、テクスチャとシェーダーがセットされた頂点バッファをもとに描画を行う
        /// </summary>
        void Draw(float[] Matrix, UInt32 PrimitiveCount);

        /// <summary>
        /// ブレンド方法の指定
        /// </summary>
        void SetBlendOperation(BlendOp DstOp, BlendOp SrcOp);

        /// <summary>
        /// テキスト描画開始
        /// </summary>
        void TextBegin();

        /// <summary>
        /// テキスト描画終了
        /// </summary>
        void TextEnd();

        /// <summary>
        /// テキスト用の文字座標を設定する
        /// </summary>
        void TextSetPosition( Int32 x, Int32 y );
        
        /// <summary>
        /// テキストのRGBを指定する
        /// </summary>
        void TextSetColor(float r, float g, float b);

        /// <summary>
        /// テキストを描画する
        /// </summary>
        void TextPutString(string text);

        /// <summary>
        /// キャプチャを取得する
        /// </summary>
        void Capture( string FileName, Int32 format , Int32 x, Int32 y, Int32 atlas_x, Int32 atlas_y );

        /// <summary>
        /// ビデオキャプチャを開始する
        /// </summary>
        void CaptureFlush( String FileName, Int32 format );
        
        /// <summary>
        /// ビデオキャプチャする
        /// </summary>
        void AVICaptureStart(string filename, Int32 width, Int32 height, Int32 frameRate);

        /// <summary>
        /// ビデオキャプチャする
        /// </summary>
        void AVICapture();

        /// <summary>
        /// ビデオキャプチャを終了する
        /// </summary>
        void AVICaptureEnd();
    } // interface RenderDeviceInterface
} // namespace Fenvarex.BM.Plugin.RenderDevice
