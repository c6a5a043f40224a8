/*
 * Drives playback over a frame range. It holds the start, end and current frame, the fps, and the
 * repeat and play flags, raises a change event for each, and copies start, end and fps into the
 * current solution. While playing, a WinForms timer calls OnTick, which uses Environment.TickCount
 * to decide how many frames are due and adds them to CurrentFrame. The CurrentFrame setter wraps
 * or clamps the value, rebuilds effects when time moves backwards, and calls Update on each
 * registered playable once per advanced frame. The constructor sets FramePerSecond through its
 * setter, which writes to SolutionManager.Instance.Solution, so that solution must exist when
 * PlayManager.Instance is first used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// 再生機能の管理者
    /// </summary>
    public class PlayManager
    {
        /// <summary>
        /// 再生の更新上限量
        /// </summary>
        private const int OVER_UPDATING = 10;

        /// <summary>
        /// 再生のステップ種類
        /// </summary>
        public enum StepFrameType
        {
            /// <summary>
            /// 指定したfpsによる一定ステップ
            /// </summary>
            FixedFrame,

            /// <summary>
            /// 実時間に合わせたステップ
            /// </summary>
            RealFrame
        }

        /// <summary>
        /// 再生の開始フレーム
        /// </summary>
        private int StartFrame_;

        /// <summary>
        /// 再生の終了フレーム
        /// </summary>
        private int EndFrame_;

        /// <summary>
        /// 再生の現在フレーム
        /// </summary>
        private int CurrentFrame_;

        /// <summary>
        /// 現在のフレームが変更された時のイベント
        /// </summary>
        public event EventHandler CurrentFrameChange;

        /// <summary>
        /// 再生の開始フレームが変更された時のイベント
        /// </summary>
        public event EventHandler StartFrameChange;

        /// <summary>
        /// 再生の終了フレームが変更された時のイベント
        /// </summary>
        public event EventHandler EndFrameChange;

        /// <summary>
        /// 再生のfpsが変更された時のイベント
        /// </summary>
        public event EventHandler FramePerSecondChange;

        /// <summary>
        /// 再生の再生フラグが変更された時のイベント
        /// </summary>
        public event EventHandler IsPlayingChange;

        /// <summary>
        /// 再生中かどうか
        /// </summary>
        private bool IsPlaying_;

        /// <summary>
        /// 再生のfps
        /// </summary>
        private decimal FramePerSecond_;

        /// <summary>
        /// 再生タイマー
        /// </summary>
        private Timer timer_;

        /// <summary>
        /// 1秒あたりの処理時間
        /// </summary>
        private const decimal TICK_PRE_SECOND = 1000.0M;

        /// <summary>
        /// 再生している適用中ファイル
        /// </summary>
        private List<PlayableInterface> playable_list_ = new List<PlayableInterface>();

        /// <summary>
        /// Tick count in milliseconds at which the last counted frame began. Kept as decimal so
        /// fractional intervals accumulate without rounding.
        /// </summary>
        private decimal old_frame_count_ = 0.0M;
        /// <summary>
        /// Tick count at which OnTick next advances the playback.
        /// </summary>
        private decimal next_frame_count_ = 0.0M;

        /// <summary>
        /// インスタンスを返す
        /// </summary>
        public static PlayManager Instance
        {
            get { return instance_; }
        }

        /// <summary>
        /// 再生の開始フレーム
        /// </summary>
        public int StartFrame
        {
            get { return StartFrame_; }
            set
            {
                // Clamped to [0, EndFrame - 1]. With EndFrame 120, a value of 150 becomes 119 and
                // -5 becomes 0. The event fires only on a real change, but the solution is written
                // every time.
                int new_value = System.Math.Min(System.Math.Max(value, 0), EndFrame - 1);
                if(new_value != StartFrame_)
                {
                    StartFrame_ = new_value;
                    if (StartFrameChange != null)
                    {
                        StartFrameChange(this, EventArgs.Empty); // イベント発火
                    }
                }
                SolutionManager.Instance.Solution.PlayControlStartFrame = StartFrame_;
            }
        }


        /// <summary>
        /// 再生の終了フレーム
        /// </summary>
        public int EndFrame
        {
            get { return EndFrame_; }
            set
            {
                // Kept at least StartFrame + 1, with no upper bound. With StartFrame 10, a value
                // of 5 becomes 11.
                int new_value = System.Math.Max(value, StartFrame + 1);
                if(new_value != EndFrame_)
                {
                    EndFrame_ = new_value;
                    if (EndFrameChange != null)
                    {
                        EndFrameChange(this, EventArgs.Empty); // イベント発火
                    }
                }
                SolutionManager.Instance.Solution.PlayControlEndFrame = EndFrame_;
            }
        }


        /// <summary>
        /// 再生の現在フレーム
        /// </summary>
        public int CurrentFrame
        {
            get { return CurrentFrame_; }
            set
            {
                int old = CurrentFrame_;

                CurrentFrame_ = value;
                bool isRollOver = false;
                if (IsRepeat)
                {
                    // 終了フレームを超えたら、RepeatがONのときの、ロールオーバー対応
                    if (CurrentFrame_ > EndFrame_)
                    {
                        isRollOver = true;
                        CurrentFrame_ = StartFrame_;
                    }
                    // 開始フレームを下回ったら、RepeatがONのときの、ロールオーバー対応
                    if (CurrentFrame_ < StartFrame_)
                    {
                        isRollOver = true;
                        CurrentFrame_ = EndFrame_;
                    }
                }
                else
                {
                    CurrentFrame_ = System.Math.Min(EndFrame, System.Math.Max(StartFrame, CurrentFrame_));
                }
                // Counts every assignment that lands on StartFrame, including wraps and repeated
                // assignments that do not move the frame.
                if (CurrentFrame_ == StartFrame_)
                {
                    ++StartFrameCount;
                }

                // ロールオーバーした時は状態をリセットする
                if(isRollOver || CurrentFrame_ < old)
                {
                    EndPlay(false);
                    BeginPlay(false);
                    ApplicationManager.Instance.RebuildEffect(); // 再構築
                }

                // 再生を適用 : 再生対象データが更新する
                UpdateFrame((!isRollOver && CurrentFrame_ >= old) ? CurrentFrame_ - old : CurrentFrame);

                // 現在フレーム変更イベントを発火する
                if (CurrentFrameChange != null)
                {
                    CurrentFrameChange(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// タイムレンジを進めた回数
        /// </summary>
        public int StartFrameCount { get; set; }


        /// <summary>
        /// 再生ステップ指定
        /// </summary>
        public StepFrameType StepFrame { get; set; }


        /// <summary>
        /// 再生の再生フラグ
        /// </summary>
        public bool IsPlaying
        {
            get { return IsPlaying_; }
            set
            {
                // Reacts only to a real change. True creates a fresh timer, and false disposes it.
                if(IsPlaying_ != value)
                {
                    IsPlaying_ = value;

                    if(IsPlaying_)
                    {
                        BeginPlay(true);
                    }
                    else
                    {
                        EndPlay(true);
                    }

                    //再生フラグ変更イベントを発火する
                    if(IsPlayingChange != null)
                    {
                        IsPlayingChange(this, EventArgs.Empty);
                    }
                }
            }
        }


        /// <summary>
        /// 再生の再生フラグ：リピート
        /// </summary>
        public bool IsRepeat { get; set; }


        /// <summary>
        /// 再生のfps
        /// </summary>
        public decimal FramePerSecond
        {
            get{ return FramePerSecond_; }
            set
            {
                if(FramePerSecond_ != value)
                {
                    FramePerSecond_ = value;
                }
                // Unlike StartFrame and EndFrame, the event here fires on every assignment, even
                // when the value is unchanged.
                if (FramePerSecondChange != null)
                {
                    FramePerSecondChange(this, EventArgs.Empty);
                }
                SolutionManager.Instance.Solution.PlayConctrolFPS = FramePerSecond_;
            }
        }


        /// <summary>
        /// 1フレームあたりの時間
        /// </summary>
        private decimal FrameInterval
        {
            // Milliseconds per frame. 59.94 fps gives about 16.683 ms, and an fps of zero makes
            // this decimal division throw.
            get { return TICK_PRE_SECOND / FramePerSecond; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private PlayManager()
        {
            StartFrame_ = 0;
            EndFrame_ = 120;
            CurrentFrame_ = 0;
            IsPlaying_ = false;
            IsRepeat = true;
            StartFrameCount = 0;
            FramePerSecond = 59.94M;
        }


        /// <summary>
        /// ひとコマ進める
        /// </summary>
        /// <param name="diff"></param>
        public void Step(int diff)
        {
            // The setter has already updated the playables. A redraw is requested only if the
            // frame actually moved, so Step(1) at the end without repeat draws nothing.
            int old_frame = CurrentFrame;
            CurrentFrame += diff;
            if (old_frame != CurrentFrame)
            {
                DrawFrame();
            }
        }


        /// <summary>
        /// 再生用タイマーを停止
        /// </summary>
        private void DisposeTimer()
        {
            if(timer_ != null)
            {
                timer_.Dispose();
                timer_ = null;
            }
        }


        /// <summary>
        /// 再生開始
        /// </summary>
        /// <param name="enable_new"></param>
        private void BeginPlay(bool enable_new)
        {
            // Restarts the timing baseline at the current tick, with the first frame due one
            // interval later.
            old_frame_count_ = Environment.TickCount;
            next_frame_count_ = old_frame_count_ + FrameInterval;
            if (enable_new)
            {
                DisposeTimer();
                this.timer_ = new Timer();
                this.timer_.Tick += new EventHandler(this.OnTick);
                // Asks for ticks as often as the timer allows. The actual pacing comes from
                // comparing tick counts in OnTick.
                timer_.Interval = 1;
                this.timer_.Start();
            }
        }


        /// <summary>
        /// 再生終了
        /// </summary>
        /// <param name="enable_delete"></param>
        private void EndPlay(bool enable_delete)
        {
            if (enable_delete)
            {
               DisposeTimer();
            }
        }


        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTick(object sender, EventArgs e)
        {
            decimal now_frame_count = Environment.TickCount;

            if (now_frame_count >= next_frame_count_)
            {
                int frame = 0;

                // At EndFrame without repeat, frame stays 0 and the counters are not moved. Every
                // later tick therefore redraws without advancing.
                if (IsRepeat || CurrentFrame != EndFrame)
                {
                    if (StepFrame == StepFrameType.FixedFrame)
                    {
                        // Advances exactly one frame per due tick. The next deadline is counted
                        // from the previous deadline, so a lagging timer catches up one frame per
                        // tick.
                        frame = 1;
                        old_frame_count_ = next_frame_count_;
                        next_frame_count_ += FrameInterval;
                    }
                    else if (StepFrame == StepFrameType.RealFrame)
                    {
                        // Advances by whole elapsed intervals and keeps the remainder. With 16.683
                        // ms frames and 50 ms elapsed, 2 frames advance and the baseline moves by
                        // about 33.37 ms. Beyond OVER_UPDATING frames the step is capped at 10 and
                        // the backlog is dropped by restarting the baseline at now.
                        decimal diff = now_frame_count - old_frame_count_;
                        frame = (int)(diff / FrameInterval);
                        if (frame > OVER_UPDATING)
                        {
                            frame = OVER_UPDATING;
                            old_frame_count_ = now_frame_count;
                            next_frame_count_ = old_frame_count_ + FrameInterval;
                        }
                        else
                        {
                            old_frame_count_ += frame * FrameInterval;
                            next_frame_count_ = old_frame_count_ + FrameInterval;
                        }

                    }
                }

                // The repaint is requested before CurrentFrame advances; the setter then updates
                // the playables.
                DrawFrame();

                CurrentFrame += frame;
            }
        }

        /// <summary>
        /// 再生を進める
        /// </summary>
        public void UpdateFrame(int count)
        {
            foreach (PlayableInterface pi in playable_list_)
            {
                // count must not be negative, because the loop stops only when i equals count.
                // Each playable gets count calls in registration order.
                for (int i = 0; i != count; ++i)
                {
                    pi.Update();
                }
            }
        }

        /// <summary>
        /// 再生を進める
        /// </summary>
        public void UpdateCurrentFrame()
        {
            // Replays from frame 0 up to CurrentFrame, which is only correct right after the
            // effect has been rebuilt.
            UpdateFrame(CurrentFrame);
        }


        /// <summary>
        /// 現在のフレームを再構築して適用し直す
        /// </summary>
        public void RefreshCurrentFrame()
        {
            // The rebuild must come first so that the replay of CurrentFrame updates starts from a
            // fresh state.
            ApplicationManager.Instance.RebuildEffect(); // 再構築
            UpdateCurrentFrame();
        }

        /// <summary>
        /// シーンの描画
        /// </summary>
        private void DrawFrame()
        {
            // Only the scene view is flagged for repaint.
            RepaintDetail detail = new RepaintDetail();
            detail.SceneView = true;
            ApplicationManager.Instance.Repaint(detail);
        }

        /// <summary>
        /// 再生管理対象の登録
        /// </summary>
        /// <param name="pi"></param>
        public void AddPlayable(PlayableInterface pi)
        {
            // Duplicates are not checked, so a playable added twice is updated twice per frame.
            // Remove takes out only one occurrence.
            playable_list_.Add(pi);
        }

        /// <summary>
        /// 再生管理対象の登録解除
        /// </summary>
        /// <param name="pi"></param>
        public void RemovePlayable(PlayableInterface pi)
        {
            playable_list_.Remove(pi);
        }

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static PlayManager instance_ = new PlayManager();
    }
}
