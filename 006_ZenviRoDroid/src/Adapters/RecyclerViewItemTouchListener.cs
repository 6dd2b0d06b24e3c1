/*
 * Adds swipe-to-reveal rows and tap detection to a RecyclerView. On Down, OnInterceptTouchEvent
 * hit-tests the children to find the touched row. On Move it claims the gesture once the motion is
 * clearly horizontal, and RecyclerView then sends the following events to OnTouchEvent. That Up
 * handler chooses between a left swipe that slides the row's MAIN_TASK_LAYOUT open and a right
 * swipe that slides it closed. One open row is tracked at a time, and opening another closes the
 * previous one. A scroll listener pauses handling while the list is dragged.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System;

namespace ZenviRo.Droid.Adapters
{
    public class RecyclerViewItemTouchListener : Java.Lang.Object, RecyclerView.IOnItemTouchListener
    {
        #region Events
        /// <summary>
        /// Each event passes the row view as sender and its layout position as the argument.
        /// </summary>
        public event EventHandler<int> LeftSwiped;
        public event EventHandler<int> RightSwiped;
        public event EventHandler<int> ItemClick;
        #endregion Events

        #region Private members
        /// <summary>
        /// Анимация плавного сдвига влево.
        /// </summary>
        private Animation animationSwipeLeft;
        /// <summary>
        /// animationSwipeLeft slides the content from pixelsToSwipe back to 0 to close a row, while
        /// this one slides it from 0 to pixelsToSwipe to open it.
        /// </summary>
        private Animation animationSwipeRight;
        /// <summary>
        /// Порог разницы движения пальца. Это за каким порогом будет показываться кнопка удаления и редактирования.
        /// </summary>
        private int pixelsToSwipe;
        /// <summary>
        /// Продолжительность работы анимации в миллисекундах.
        /// </summary>
        private int animationDuration;
        /// <summary>
        /// Координата Х от которой начали движение пальца.    
        /// </summary>
        private float x1;
        /// <summary>
        /// Координата Х до которой сдвинули палец.
        /// </summary>
        private float x2;

        /// <summary>
        /// Set while the list is being scroll-dragged; touches then neither start swipes nor fire
        /// clicks, and any open row is closed.
        /// </summary>
        private bool paused;
        /// <summary>
        /// -1 means the last Down hit no row.
        /// </summary>
        private int downPosition = -1;

        private View downView;
        private float downX;
        private float downY;
        private VelocityTracker mVelocityTracker;
        /// <summary>
        /// System touch slop in pixels; horizontal travel must exceed it before a swipe is claimed.
        /// </summary>
        private int slop;
        private bool swiping;
        /// <summary>
        /// Row currently slid open, or null when none is tracked.
        /// </summary>
        private View LastSwipedView { get; set; }
        private int LastSwipedPosition { get; set; } = -1;
        /// <summary>
        /// False while a row is open; a right swipe closes only when this is false and the touched
        /// row is that open row.
        /// </summary>
        private bool IsRightSwiped { get; set; } = true;
        #endregion Private members

        /// <summary>
        /// Minimum horizontal travel, in pixels, between Down and Up for a swipe. Down at x 300 and
        /// Up at x 200 travel 100 and count as a left swipe.
        /// </summary>
        private static readonly int THRESHOLD = 70;

        /// <summary>
        /// Создание слушателя касания на RecyclerView.
        /// </summary>
        /// <param name="recyclerView">Список.</param>
        /// <param name="swipeWidthResourceId">Порог разницы движения пальца. Это за каким порогом будет показываться кнопка удаления и редактирования.</param>
        public RecyclerViewItemTouchListener(RecyclerView recyclerView, int swipeWidthResourceId)
        {
            var vc = ViewConfiguration.Get(recyclerView.Context);
            slop = vc.ScaledTouchSlop;

            recyclerView.AddOnScrollListener(new StateChangeListener(this));

            // Negated so the animations move the content left; an 80 px dimension gives -80.
            pixelsToSwipe = recyclerView.Context.Resources.GetDimensionPixelSize(swipeWidthResourceId) * (-1);
            animationDuration = recyclerView.Context.Resources.GetInteger(Resource.Integer.SwipeAnimationLength);

            TranslateAnimation animSwipe = new TranslateAnimation(pixelsToSwipe, 0, 0, 0);
            animSwipe.Duration = animationDuration;
            // FillAfter keeps the row at its end offset, because a TranslateAnimation moves only
            // the drawing, not the view's layout.
            animSwipe.FillAfter = true;

            TranslateAnimation animDesmiss = new TranslateAnimation(0, pixelsToSwipe, 0, 0);
            animDesmiss.Duration = animationDuration;
            animDesmiss.FillAfter = true;

            animationSwipeLeft = animSwipe;
            animationSwipeRight = animDesmiss;
        }

        public void SetEnabled(bool enabled)
        {
            // Driven by the scroll listener below.
            paused = !enabled;
        }


        public void ResetSwipeInformation()
        {
            // Forgets the open row without animating it closed.
            LastSwipedPosition = -1;
            LastSwipedView = null;
            IsRightSwiped = true;
        }

        public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        public bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent e)
        {
            // While paused, the tracked open row is closed first: its delete layout's elevation
            // drops back to 0 and the content slides back.
            if (paused)
                if (LastSwipedView != null)
                {
                    LinearLayout deleteLayout = LastSwipedView.FindViewById<LinearLayout>(Resource.Id.LEFT_SWIPE_LAYOUT);
                    LinearLayout editLayout = LastSwipedView.FindViewById<LinearLayout>(Resource.Id.MAIN_TASK_LAYOUT);

                    ViewCompat.SetTranslationZ(deleteLayout, 0.0f);
                    editLayout.StartAnimation(animationSwipeLeft);
                    LastSwipedView = null;
                    LastSwipedPosition = -1;
                }

            var action = MotionEventCompat.GetActionMasked(e);

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    {
                        if (!paused)
                        {
                            x1 = e.GetX();
                            downX = e.RawX;
                            downY = e.RawY;

                            // Converts raw screen coordinates into the RecyclerView's own space
                            // and tests each child's hit rect; the first child containing the
                            // point is taken.
                            Android.Graphics.Rect frame = new Android.Graphics.Rect();
                            int count = recyclerView.ChildCount;
                            int[] offset = new int[2];
                            recyclerView.GetLocationOnScreen(offset);
                            int x = (int)e.RawX - offset[0];
                            int y = (int)e.RawY - offset[1];
                            downView = null;
                            downPosition = -1;
                            for (int i = 0; i < count; i++)
                            {
                                View child = recyclerView.GetChildAt(i);
                                child.GetHitRect(frame);
                                if (frame.Contains(x, y))
                                {
                                    downView = child;
                                    break;
                                }
                            }

                            if (downView != null)
                            {
                                downPosition = recyclerView.GetChildLayoutPosition(downView);
                                // A tracker exists only after a Down on a row, so Move events are
                                // ignored until then.
                                mVelocityTracker = VelocityTracker.Obtain();
                                mVelocityTracker.AddMovement(e);
                            }
                        }
                        break;
                    }
                case MotionEventActions.Move:
                    {
                        if (mVelocityTracker != null && !paused)
                        {
                            mVelocityTracker.AddMovement(e);
                            float deltaX = e.RawX - downX;
                            float deltaY = e.RawY - downY;
                            // Claims the gesture once horizontal travel exceeds slop and vertical
                            // travel is under half of it. With slop 24, a move of 30 right and 10
                            // down qualifies because 10 < 15.
                            if (!swiping)
                                if ((Math.Abs(deltaX) > slop) && (Math.Abs(deltaY) < Math.Abs(deltaX) / 2))
                                {
                                    swiping = true;
                                }
                            // Returning true makes RecyclerView route the rest of the gesture,
                            // including Up, to OnTouchEvent.
                            return swiping;
                        }
                        break;
                    }
                case MotionEventActions.Up:
                    {
                        // Reached only for taps, since a claimed swipe delivers its Up to
                        // OnTouchEvent; tapping the open row fires no click.
                        if (!paused)
                            if (downView != null && LastSwipedPosition != downPosition)
                                ItemClick?.Invoke(downView, downPosition);
                        break;
                    }
            }

            // False lets RecyclerView handle the event normally.
            return false;
        }

        public void OnTouchEvent(RecyclerView recyclerView, MotionEvent e)
        {
            var action = MotionEventCompat.GetActionMasked(e);

            switch (e.ActionMasked)
            {
                case MotionEventActions.Up:
                    {
                        // x1 and x2 both come from GetX, so the travel is measured in the same
                        // coordinate space.
                        x2 = e.GetX();

                        if (downView != null)
                        {
                            var deleteLayout = downView.FindViewById<LinearLayout>(Resource.Id.LEFT_SWIPE_LAYOUT);
                            var editLayout = downView.FindViewById<LinearLayout>(Resource.Id.MAIN_TASK_LAYOUT);

                            // A right swipe only closes, and it must start on the currently open
                            // row.
                            if ((x1 < x2) && (Math.Abs(x1 - x2) > THRESHOLD) && (IsRightSwiped == false) && (LastSwipedPosition == downPosition))
                            {
                                IsRightSwiped = true;

                                if (downPosition > -1)
                                    RightSwiped?.Invoke(downView, downPosition);

                                ViewCompat.SetTranslationZ(deleteLayout, 0.0f);
                                editLayout.StartAnimation(animationSwipeLeft);
                                LastSwipedView = null;
                                LastSwipedPosition = -1;
                            }

                            // A left swipe opens a row that is not already open; a second left
                            // swipe on the open row does nothing.
                            if ((x1 > x2) && (Math.Abs(x1 - x2) > THRESHOLD) && (LastSwipedPosition != downPosition))
                            {
                                if (downPosition > -1)
                                    LeftSwiped?.Invoke(downView, downPosition);

                                // Closes the previously open row so that only one is open.
                                if (LastSwipedView != null)
                                {
                                    LinearLayout deleteLayout2 = LastSwipedView.FindViewById<LinearLayout>(Resource.Id.LEFT_SWIPE_LAYOUT);
                                    LinearLayout editLayout2 = LastSwipedView.FindViewById<LinearLayout>(Resource.Id.MAIN_TASK_LAYOUT);
                                    ViewCompat.SetTranslationZ(deleteLayout2, 0.0f);
                                    editLayout2.StartAnimation(animationSwipeLeft);
                                }

                                LastSwipedPosition = downPosition;
                                IsRightSwiped = false;
                                LastSwipedView = downView;

                                // The handler removes itself after one run, so handlers do not
                                // pile up on the shared animation.
                                EventHandler<Animation.AnimationEndEventArgs> handler = null;
                                handler = (s1, e1) =>
                                {
                                    // Raises the delete layout's elevation only after the slide
                                    // finishes; every close path lowers it back to 0.
                                    ViewCompat.SetTranslationZ(deleteLayout, 1.0f);
                                    animationSwipeRight.AnimationEnd -= handler;
                                };

                                animationSwipeRight.AnimationEnd += handler;
                                editLayout.StartAnimation(animationSwipeRight);
                            }

                            // Clears the gesture state even when neither swipe matched.
                            downView = null;
                            swiping = false;
                        }
                        break;
                    }
            }
        }

        #region StateChageListener
        private class StateChangeListener : RecyclerView.OnScrollListener
        {
            private RecyclerViewItemTouchListener listener;

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);
                // Pauses only while the user drags the list; idle and settling states re-enable
                // it.
                listener.SetEnabled(newState != RecyclerView.ScrollStateDragging);
            }

            public StateChangeListener(RecyclerViewItemTouchListener listener)
            {
                this.listener = listener;
            }
        }
        #endregion StateChageListener
    }
}
