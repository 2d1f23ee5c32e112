/*
 * Keeps Frame objects in one list created empty at construction; add appends in call order and
 * accepts duplicates and null.
 */
using System.Collections.Generic;

namespace DataFrames
{
    [System.Serializable]
    public class FrameList
    {
        private List<Frame> frameList;

        public FrameList()
        {
            this.frameList = new List<Frame>();
        }

        public void add(Frame frame)
        {
            this.frameList.Add(frame);
        }

        /// <summary>
        /// Returns the internal list itself, the same one Frames returns, so caller edits change
        /// this object.
        /// </summary>
        public List<Frame> get()
        {
            return this.frameList;
        }

        public List<Frame> Frames
        {
            get { return this.frameList; }
        }
    }
}
