/*
 * Serializable data classes for the move tree: a stone action, two kinds of board marks, and
 * SetPiece, which is one move with its comment, rich comments and marks. ReferencePoint,
 * ExplainPoint and SetPiece each unpack a packed int with BitUtil.GetSegment in the same layout.
 * SetPiece keeps its marks list with toggle behaviour and a per-type limit.
 */
using System;
using System.Collections.Generic;

namespace sellalia
{
    //棋谱数据，多叉树

    [System.Serializable]
    public class SetPieceAction
    {
        public SetPieceAction(StoneAction type, StoneColor color, int xpos, int ypos)
        {
            actiontype = type;
            side = color;
            x = xpos;
            y = ypos;
        }
        /// <summary>
        /// seatid is not set by the constructor and stays 0.
        /// </summary>
        public StoneAction actiontype;
        public StoneColor side;
        public int seatid;
        public int x;
        public int y;
    }

    [System.Serializable]
    public class ReferencePoint
    {
        public ReferencePoint(int _x = -1, int _y = -1, ReferencePointType _type = ReferencePointType.RPT_NONE)
        {
            type = _type;
            x = _x;
            y = _y;
        }
        /// <summary>
        /// x, y and type come from GetSegment with the argument pairs (0,5), (5,5) and (10,6).
        /// ExplainPoint and SetPiece use the same pairs, and in SetPiece the third one is the side.
        /// </summary>
        public void fromProto(int proto)
        {
            x = BitUtil.GetSegment(proto, 0, 5);
            y = BitUtil.GetSegment(proto, 5, 5);
            type = (ReferencePointType)(BitUtil.GetSegment(proto, 10, 6));
        }

        public ReferencePointType type;
        public int x;
        public int y;
        /// <summary>
        /// Both the constructor and fromProto leave character at its default '\0'.
        /// </summary>
        public char character;
    }

    [System.Serializable]
    public class ExplainPoint
    {
        public ExplainPoint(int _x = -1, int _y = -1, String _context = "", ReferencePointType _type = ReferencePointType.RPT_NONE)
        {
            type = _type;
            x = _x;
            y = _y;
            context = _context;
        }

        /// <summary>
        /// context is left unchanged.
        /// </summary>
        public void fromProto(int proto)
        {
            x = BitUtil.GetSegment(proto, 0, 5);
            y = BitUtil.GetSegment(proto, 5, 5);
            type = (ReferencePointType)(BitUtil.GetSegment(proto, 10, 6));
        }
        public ReferencePointType type;
        public int x;
        public int y;
        public String context;
    }

    [System.Serializable]
    public class SetPiece
    {
        /// <summary>
        /// A new SetPiece has side SC_NONE at (0,0), normal type, an empty comment and empty lists.
        /// SGF2ChessData overwrites side, coordinates and type.
        /// </summary>
        public SetPiece()
        {
            side = StoneColor.SC_NONE;
            x = 0;
            y = 0;
            type = SetPieceType.SPT_NORMAL;
            comment = string.Empty;
            spRichCommentAry = new SP_RichCommentArray();
            referencePoints = new vector<ReferencePoint>();
        }
        /// <summary>
        /// The cap on marks of one type per stone that setReferencePoint checks. The field is
        /// static and writable, so changing it affects every instance.
        /// </summary>
        public static int MAX_REFERENCE_POINT_NUM_PER_TYPE = 9;

        public StoneColor side;
        public int x;
        public int y;
        public SetPieceType type;
        public String comment;

        public SP_RichCommentArray spRichCommentAry;
        public vector<ReferencePoint> referencePoints;

        /// <summary>
        /// Leaves type, comment and marks unchanged.
        /// </summary>
        public void fromProto(int proto)
        {
            x = BitUtil.GetSegment(proto, 0, 5);
            y = BitUtil.GetSegment(proto, 5, 5);
            side = (StoneColor)BitUtil.GetSegment(proto, 10, 6);
        }

        public void fromProto(proto.Comment proto)
        {
            type = ((SetPieceType)(proto.set_piece_type.Value));
            comment = proto.comment;
        }

        public bool ParseRichCommentFromJsonValue(Dictionary<string, object> jsonValue)
        {
            return spRichCommentAry.ParseFromJsonValue(jsonValue);
        }

        /// <summary>
        /// Replaces all marks: the list is cleared, then one entry per ref_point is pushed and
        /// filled through back().
        /// </summary>
        public void fromProto(proto.ReferencePoint proto)
        {
            ReferencePoint reft = new ReferencePoint();
            referencePoints.clear();
            for (int i = 0; i < proto.ref_point.Count; i++)
            {
                reft = new ReferencePoint();
                referencePoints.push_back(reft);
                ReferencePoint back = referencePoints.back();
                back.fromProto(proto.ref_point[i]);
            }
        }

        /// <summary>
        /// 设置标记
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool setReferencePoint(int x, int y, ReferencePointType type)
        {
            // Toggles a mark. The same type at the same point is removed and the method returns
            // true. A different type at that point is removed, and the new mark is added if the
            // limit allows. i counts same-type marks at other points seen before the loop stops.
            // Each removal is followed at once by return or break, so the enumerator never
            // advances after the list changes.
            int i = 0;
            foreach (ReferencePoint referencePoint in referencePoints.arraylist)
            {
                if (referencePoint.x == x && referencePoint.y == y)
                {
                    if (referencePoint.type == type)
                    {
                        referencePoints.arraylist.Remove(referencePoint);
                        return true;
                    }
                    else
                    {
                        referencePoints.arraylist.Remove(referencePoint);
                        break;
                    }
                }
                else
                {
                    if (referencePoint.type == type)
                    {
                        ++i;
                    }
                }
            }

            // Example: with 9 marks of this type already counted, i is 9, nothing is added and
            // false is returned.
            if (i < MAX_REFERENCE_POINT_NUM_PER_TYPE)
            {
                referencePoints.push_back(new ReferencePoint(x, y, type));
                return true;
            }
            return false;
        }
    }

}
