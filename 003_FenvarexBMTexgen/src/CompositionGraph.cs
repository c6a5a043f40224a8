/*
 * Holds the list of texture generation nodes and the output image size. It drives generation,
 * layered drawing, hit-testing, drag-to-connect, selection, and XML save and load with optional
 * Deflate compression. Changing operations are wrapped in FirePropertyChangingEvent and
 * FirePropertyChangedEvent, which share a depth counter so nested wraps raise a single Changing
 * and a single Changed event. Serialize numbers the nodes and has each one record its connections
 * before the XML is written. Deserialize then calls OnLoadProject, which reconnects nodes by those
 * numbers and restores the selected and preview nodes. List order sets draw stacking and hit-test
 * priority, with the last node on top.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.IO.Compression;

namespace Fenvarex.BM.Texgen
{
    // テクスチャ生成メモと依存関係グラフ
    [Serializable]
    public class CompositionGraph
    {
        #region 公開メソッド
        // 全ての画像を作る
        public void GenerateAll()
        {
            foreach (Node node in node_list_)
            {
                // Each node gets a fresh cleared image at the current graph size, and the image is
                // dropped after the call.
                Image gen = new Image(image_width_, image_height_);
                gen.Clear();
                node.Generate(gen);
            }
        }

        // テクスチャの作成を行いBitmapを返す
        public System.Drawing.Bitmap Generate(Node node)
        {
            Image gen = new Image(image_width_, image_height_);
            gen.Clear();
            // A null node yields a blank cleared bitmap at the current size.
            if (node != null)
            {
                node.Generate(gen);
            }
            gen.UpdateBitmap();
            return gen.Bitmap;
        }

        // ノードを更新する
        public void SetDirty(Node node)
        {
            node.SetDirty();
        }

        // 変更通知のイベントの受け口
        public delegate void PropertyChangingEventHandler(System.EventArgs e);
        public event PropertyChangingEventHandler PropertyChanging;
        public delegate void PropertyChangedEventHandler(System.EventArgs e);
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Changing is raised only when the depth is 0 before the increment, so only the outermost
        /// wrap raises it. For example, Add called inside MakeNodeSelecting raises nothing of its
        /// own. Each call must be paired with FirePropertyChangedEvent, or the depth never returns
        /// to 0 and all later events stay silent.
        /// </summary>
        public void FirePropertyChangingEvent()
        {
            if (property_changing_event_depth_ == 0 && PropertyChanging != null)
            {
                PropertyChanging(new System.EventArgs());
            }
            property_changing_event_depth_++;
        }
        public void FirePropertyChangedEvent()
        {
            // The decrement comes first, so Changed is raised when the outermost wrap closes and
            // the depth is back to 0.
            property_changing_event_depth_--;
            if (property_changing_event_depth_ == 0 && PropertyChanged != null)
            {
                PropertyChanged(new System.EventArgs());
            }
        }

        // ノードの追加
        public void Add(Node node)
        {
            FirePropertyChangingEvent();
            node.Parent = this;
            node_list_.Add(node);
            FirePropertyChangedEvent();
        }

        // ノードの削除
        public void Remove(Node node)
        {
            // Only connections from other nodes into the removed node are cut, and the removed
            // node's own inputs are left as they are.
            FirePropertyChangingEvent();
            // ノードのリストから削除する
            node_list_.Remove(node);
            // ノードに入っている接続を全て断つ
            foreach (Node n in node_list_)
            {
                n.DisconnectIn(node);
            }
            FirePropertyChangedEvent();
        }

        // 削除ノードメソッドのデリゲート
        public delegate bool RemoveNodeDelegate(Node n);
        public bool Remove(RemoveNodeDelegate dnd)
        {
            // 削除すべきノードのリストを作る
            List<Node> remove_list = new List<Node>();
            // The matches are collected first and removed afterwards, since removing from
            // node_list_ while iterating it would throw. Both events are raised even when nothing
            // matches.
            FirePropertyChangingEvent();

            foreach (Node n in node_list_)
            {
                if (dnd(n))
                {
                    remove_list.Add(n);
                }
            }

            // リストの要素をノードのリストから削除する
            foreach (Node n in remove_list)
            {
                this.node_list_.Remove(n);
            }

            // ノードに入っている接続を全て断つ
            foreach (Node n in node_list_)
            {
                // Every remaining node is disconnected from every removed node, which makes
                // remaining × removed calls.
                foreach (Node n2 in remove_list)
                {
                    n.DisconnectIn(n2);
                }
            }

            FirePropertyChangedEvent();

            // 一個以上消して居たらＴｒｕｅ
            return remove_list.Count > 0;
        }

        // ノードを描く
        public void DrawNode(System.Drawing.Graphics g, System.Drawing.Font font)
        {
            // ノードを描く
            foreach (Node n in node_list_)
            {
                // Layer arguments 3 to 0 draw all bodies, then all lines, then all circles, then
                // all text. Lines therefore sit over every body and text over everything, and
                // within a layer later nodes are drawn over earlier ones.
                n.Draw(g, font, 3);
            }
            // 接続線を描く
            foreach (Node n in node_list_)
            {
                n.Draw(g, font, 2);
            }
            // 接続円を描く
            foreach (Node n in node_list_)
            {
                n.Draw(g, font, 1);
            }
            // 文字を描く
            foreach (Node n in node_list_)
            {
                n.Draw(g, font, 0);
            }
        }
        // 位置からノードを返す。上にあるノード優先。無かったらＮｕｌｌ
        public Node NodeFromPos(int x, int y)
        {
            Node ret = null;
            // The list is reversed in place so the search starts from the topmost node, the last
            // one drawn. The second Reverse restores the order before returning.
            node_list_.Reverse();
            foreach (Node n in node_list_)
            {
                if (n.IsIn(x, y))
                {
                    ret = n;
                    break;
                }
            }
            node_list_.Reverse();
            return ret;
        }
        // ドラッグの処理、ConnectInの実行
        public void NodeDragEnd(Node.DragDetail dd, Node node, int x, int y)
        {
            // ドロップ位置にある物に対して、接続処理をする
            // 際足のデータの時だけ接続可
            if (dd.DragState.IsConnection)
            {
                // ドロップ位置のノードを取る
                Node dn = NodeFromPos(x, y);
                // ノードが居れば
                if (dn != null && (dn != node))
                {
                    // ドロップ位置のドラッグ状態を取る
                    Node.DragState pos_ds = dn.DragStateFromPos(x, y);
                    // 接続可能なら
                    if (Node.CanConnect(dd.DragState, pos_ds))
                    {
                        // ドラッグ状態が入力ジャックならばドラッグ元の入力に接続する
                        if (dd.DragState.DragKind == Node.DragKind.InputJack)
                        {
                            node.ConnectIn(dd.DragState.JackIndex, dn);
                        }
                        else
                        {
                            dn.ConnectIn(pos_ds.JackIndex, node);
                        }
                    }
                }
            }
        }

        // 画像のサイズを設定して再描画する
        public void SetImageSize(int width, int height)
        {
            // The size is stored before the loop so that Generate builds images at the new size.
            // The bitmap that Generate returns is not kept here.
            image_width_ = width;
            image_height_ = height;
            foreach (Node node in node_list_)
            {
                node.SetImageSize(width, height);
                Generate(node);
            }
        }

        // ファイル出力を行う
        public void WriteOutputFile(bool is_force)
        {
            foreach (Node node in node_list_)
            {
                node.WriteOutputFile(is_force);
            }
        }

        // ノードを選択するメソッド
        public void MakeNodeSelecting(System.Drawing.Rectangle r)
        {
            FirePropertyChangingEvent();
            foreach (Node node in node_list_)
            {
                node.MakeNodeSelecting(r);
            }
            FirePropertyChangedEvent();
        }

        // ノード選択状態 一斉切替
        public void SetNodeSelected(bool is_selected)
        {
            FirePropertyChangingEvent();
            foreach (Node node in node_list_)
            {
                node.IsSelected = is_selected;
            }
            FirePropertyChangedEvent();
        }

        // ノードの存在確認
        public bool IsExist(Node node)
        {
            return node_list_.Exists(
                    delegate(Node n)
                    {
                        // This compares references, so an equal but separate node does not count.
                        return n == node;
                    });
        }

        // 全部のノードを対象にする
        public void TraverseNode(Action<Node> d)
        {
            foreach (Node node in node_list_)
            {
                d(node);
            }
        }

        #endregion

        #region プロパティ
        // アウトプットのサイズ
        [XmlAttribute()]
        public int ImageWidth
        {
            get { return image_width_; }
            set { image_width_ = value; }
        }
        [XmlAttribute()]
        public int ImageHeight
        {
            get { return image_height_; }
            set { image_height_ = value; }
        }
        // シリアライズ対象
        [XmlAttribute()]
        public string SelectedNode { get; set; }
        [XmlAttribute()]
        public string PreviewNode { get; set; }
        [XmlAttribute()]
        public string Version { get; set; }
        public List<Node> NodeList
        {
            get { return node_list_; }
            set { node_list_ = value; }
        }
        public System.Drawing.Size AllNodeBoundingSize
        {
            get
            {
                // The size is the largest right and bottom edge plus one, and an empty list gives
                // 1×1. For example, ViewX 10 with ViewW 50 gives maxx 60, so the width is 61.
                int maxx = 0;
                int maxy = 0;
                foreach (Node node in node_list_)
                {
                    maxx = Math.Max(node.ViewX + node.ViewW, maxx);
                    maxy = Math.Max(node.ViewY + node.ViewH, maxy);
                }

                return new System.Drawing.Size(maxx + 1, maxy + 1);
            }
        }

        #endregion

        #region シリアライズ メソッド

        // ノードのシリアライズを行う、圧縮し、戻り値として返す
        public Stream Serialize(Stream dst, bool is_compression, Node selected_node, Node preview_node)
        {
            // バージョン番号を登録
            this.Version = "1.0.1";

            // ノードのIDを候、出力
            int seq=0;
            // Ids are list positions as strings ("0", "1", …) and are reassigned on every save.
            // MakeConnectionInfo runs after this so it refers to the current Ids.
            foreach (Node node in node_list_)
            {
                node.Id = (seq++).ToString();
            }

            // 接続情報を生成する
            foreach (Node node in node_list_)
            {
                node.MakeConnectionInfo();
            }

            // 選択中のIDと編集中のIDを設定する
            this.SelectedNode = selected_node == null ? "" : selected_node.Id;
            this.PreviewNode = preview_node== null ? "" : preview_node.Id;

            // 圧縮version
            dst.Position = 0;
            if (is_compression)
            {
                // With leaveOpen true, dst stays usable after the DeflateStream is disposed. The
                // XML is written to memory first and compressed in a single Write, and Close
                // flushes the remaining compressed bytes before Position is reset.
                using (DeflateStream df = new DeflateStream(dst, CompressionMode.Compress, true))
                using (MemoryStream ms = new MemoryStream())
                {
                    new XmlSerializer(typeof(CompositionGraph)).Serialize(ms, this);
                    df.Write(ms.ToArray(), 0, (int)ms.Length);
                    df.Close();
                }
            }
            else
            {
                new XmlSerializer(typeof(CompositionGraph)).Serialize(dst, this);
            }
            dst.Position = 0;
            return dst;
        }
        // ノードのデシリアライズを行う
        public static CompositionGraph Deserialize(Stream src, bool is_compression, ref Node selected_node, ref Node preview_node)
        {
            src.Position = 0;
            CompositionGraph comp_graph = null;

            // 圧ばつの処理
            if (is_compression)
            {
                using (MemoryStream ds = new MemoryStream())
                {
                    // 展開
                    DeflateStream df = new DeflateStream(src, CompressionMode.Decompress);
                    // Decompresses one byte at a time into memory until ReadByte returns -1 at the
                    // end of the data.
                    while (true)
                    {
                        int n = df.ReadByte();
                        if (n == -1)
                        {
                            break;
                        }
                        ds.WriteByte((byte)n);
                    }
                    ds.Position = 0;

                    // デシリアライズ
                    comp_graph = (CompositionGraph)new XmlSerializer(typeof(CompositionGraph)).Deserialize(ds);
                }
            }
            else
            {
                // デシリアライズ
                comp_graph = (CompositionGraph)new XmlSerializer(typeof(CompositionGraph)).Deserialize(src);
            }
            // ロード処理
            comp_graph.OnLoadProject(ref selected_node, ref preview_node);

            return comp_graph;
        }

        // シリアライズしてファイルに保存
        public void SaveToFile(string filename, Node selected_node, Node preview_node)
        {
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Create))
            {
                // The file is saved uncompressed, which matches LoadFromFile. FileMode.Create
                // replaces an existing file.
                Serialize(fs, false, selected_node, preview_node);
            }
        }

        // ファイルからシリアライズ
        public static CompositionGraph LoadFromFile(string filename, ref Node selected_node, ref Node preview_node)
        {
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open))
            {
                return Deserialize(fs, false, ref selected_node, ref preview_node);
            }
        }

        // ドキュメント読み込み後の処理 主にIN側のBit設定
        public void OnLoadProject(ref Node selected_node, ref Node preview_node)
        {
            // IDからノードを検索するためのDict
            Dictionary<string, Node> dict_node = new Dictionary<string, Node>();

            // This pass must finish before connecting, so that Ids of nodes later in the list are
            // already in the dictionary. A duplicate Id keeps the last node.
            foreach (Node node in node_list_)
            {
                // フィールドを実体化
                node.OnLoadProject(this);

                dict_node[node.Id] = node;
            }

            // 接続関係をつなげる
            foreach (Node node in node_list_)
            {
                // The jack index is the entry's position in ConnectionInfo. An Id with no node is
                // skipped but still advances the index, so ["", "3"] connects jack 1 to node "3".
                int jack_index = 0;
                foreach (string id in node.ConnectionInfo)
                {
                    // 接続情報が空でない場合
                    if (dict_node.ContainsKey(id))
                    {
                        node.ConnectIn(jack_index, dict_node[id]);
                    }
                    jack_index++;
                }
            }

            // 選択中のノードをノードリストから復元する
            selected_node = this.SelectedNode == "" ? null : dict_node[this.SelectedNode];
            preview_node = this.PreviewNode == "" ? null : dict_node[this.PreviewNode];
        }
        #endregion

        #region プライベートフィールド、メソッド

        /// <summary>
        /// The size defaults to 256×256 until it is set or loaded.
        /// </summary>
        private int image_width_ = 256;
        private int image_height_ = 256;

        // ノードのリスト
        private List<Node> node_list_ = new List<Node>();
        #endregion

        #region 変更通知用プライベートフィールド

        // 変更通知用フィールド
        private int property_changing_event_depth_ = 0;

        #endregion
    }
}
