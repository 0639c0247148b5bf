/*
 * Keeps a bindable list of points together with the smallest axis-aligned box that holds them all.
 * Every change the list reports triggers a full recalculation of the box, which replaces the
 * stored box object and then raises OnBoundingBoxChange, so listeners see a box that matches the
 * current items.
 */
using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Generics
{
    public class BoundedPointCollection<T> : BindingList<IPoint<T>> where T : IComparable<T>
    {
        private BoundingBox<T> m_BoundingBox;

        public BoundedPointCollection() 
        {
            m_BoundingBox = new BoundingBox<T>();

            // The handler is subscribed after the empty box is set up, so the property is never
            // null; each reported change rebuilds the box from scratch in time linear in the
            // number of points.
            ListChanged += (sender, e) => CalculateBoundingBox();
        }

        static BinaryOperator<T, T, T> 
            subTT = GenericOperatorFactory<T, T, T, BoundingBox<T>>.Subtract;

        static BinaryOperator<T, T, bool>
            lessThanTT = GenericOperatorFactory<T, T, bool, BoundedPointCollection<T>>.LessThan;
        
        #region Public Properties

        public BoundingBox<T> BoundingBox
        {
            get { return m_BoundingBox; }
        }

        #endregion
        #region Public Events
        public event EventHandler OnBoundingBoxChange;
        #endregion
#region Private Functions

        private void CalculateBoundingBox() {
            // An empty list yields a default box rather than keeping the previous extents.
            if (this.Count == 0) {
                m_BoundingBox = new BoundingBox<T>();
            } else {
                // All four flags flip on the first point, which seeds each extreme with that
                // point's coordinates; later points replace an extreme only when they lie beyond
                // it.
                bool firstX = false, firstY = false;
                bool firstMaxX = false, firstMaxY = false;

                T minimumX = default(T);
                T minimumY = default(T);
                T maximumX = default(T);
                T maximumY = default(T);

                foreach (Point<T> point in this.Items) {
                    if (!firstX) {
                        minimumX = point.X;
                        firstX = true;
                    } else {
                        if (lessThanTT(point.X, minimumX))
                            minimumX = point.X;
                    }

                    if (!firstMaxX) {
                        maximumX = point.X;
                        firstMaxX = true;
                    } else {
                        // A tie also replaces the maximum, which leaves its value unchanged.
                        if (!lessThanTT(point.X, maximumX))
                            maximumX = point.X;
                    }


                    if (!firstY) {
                        minimumY = point.Y;
                        firstY = true;
                    } else {
                        if (lessThanTT(point.Y, minimumY))
                            minimumY = point.Y;
                    }

                    if (!firstMaxY) {
                        maximumY = point.Y;
                        firstMaxY = true;
                    } else {
                        if (!lessThanTT(point.Y, maximumY))
                            maximumY = point.Y;
                    }
                }

                // Example: points (2,5), (7,1) and (4,9) give a minimum of (2,1) and a maximum of
                // (7,9), so the box has left 2, top 1, width 5 and height 8.
                m_BoundingBox = new BoundingBox<T>(minimumX, minimumY, subTT(maximumX, minimumX), subTT(maximumY, minimumY));
            }

            if (OnBoundingBoxChange != null) OnBoundingBoxChange(this, new EventArgs());
        }
        #endregion
    }
}
