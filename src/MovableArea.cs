/*
 * Stores the last move position and original component size as nullable doubles, where null means
 * not recorded; Clone copies all four values into a new instance.
 */
using System;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    public class MovableArea : ICloneable {

        public double? LastMoveXPosition { get; set; }
        public double? LastMoveYPosition { get; set; }

        public double? OriginalComponentWidth { get; set; }
        public double? OriginalComponentHeight { get; set; }

        public object Clone() {
            MovableArea ma = new MovableArea();
            ma.LastMoveXPosition = this.LastMoveXPosition;
            ma.LastMoveYPosition = this.LastMoveYPosition;
            ma.OriginalComponentWidth = this.OriginalComponentWidth;
            ma.OriginalComponentHeight = this.OriginalComponentHeight;

            return ma;
        }
    }
}
