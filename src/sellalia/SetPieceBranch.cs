namespace sellalia
{
    /// <summary>
    /// A branch of moves (a variation or the main line): the moves in order, the colour to move
    /// after them and a description. From a proto branch, each move is the packed x/y/colour int
    /// and the branch starts at start_round; reference points of a reply land on the move of
    /// their round.
    /// </summary>
    public class SetPieceBranch : vector<SetPiece>
    {
        public StoneColor currStone = StoneColor.SC_NONE;
        public string desc = string.Empty;
        private int startRound;

        public bool empty()
        {
            return arraylist.Count == 0;
        }

        public SetPiece GetSetPiece(int index)
        {
            return index >= 0 && index < arraylist.Count ? arraylist[index] : null;
        }

        public void fromProto(proto.SetPieceBranch branch)
        {
            clear();
            startRound = branch.start_round ?? 0;
            currStone = branch.next_stone.HasValue ? (StoneColor)branch.next_stone.Value : StoneColor.SC_NONE;
            desc = branch.desc ?? string.Empty;
            foreach (int packed in branch.set_piece)
            {
                SetPiece piece = new SetPiece();
                piece.fromProto(packed);
                push_back(piece);
            }
        }

        public void fromProto(proto.AddRefBranchResponse response)
        {
            clear();
            if (response.set_piece_branch != null)
            {
                fromProto(response.set_piece_branch);
            }
            foreach (proto.ReferencePoint point in response.ref_points)
            {
                SetPiece piece = GetSetPiece(point.round - startRound);
                if (piece != null)
                {
                    piece.fromProto(point);
                }
            }
        }
    }
}
