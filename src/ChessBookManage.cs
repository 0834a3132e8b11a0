/*
 * Singleton that owns three ChessBookList instances. Each getter returns the same instance every
 * time, so the response commands fill these lists and the views read them through shared state.
 * m_ChessBook is filled by QueryPlayerChessRspCommand, and m_FaverateList by
 * QueryFavoriteChessRspCommand.
 */
using RenviNor;
using UnityEngine;

public class ChessBookManage:SingletonBase<ChessBookManage>
{
        private ChessBookList m_ChessBook = new ChessBookList(); //棋谱信息结构
        private ChessBookList m_FaverateList = new ChessBookList(); // 服务器收藏棋谱信息结构
        private ChessBookList m_Faverate = new ChessBookList(); //用于收藏时显示，未收藏时等于棋谱名，收藏时先等于服务器下发的名字本地永久保存

        public int stempnum = 10;

        public static int STEPNUM = 10;

        //ChessBookList
        public ChessBookList GetChessBook()                 //获取棋谱信息
        {
            return m_ChessBook;
        }

        public ChessBookList GetFaverateDate()              //获取收藏棋谱名信息 用于收藏时显示
        {
            return m_Faverate;
        }

        public ChessBookList GetFaverateList()              //获取本地分页的暂时list
        {
            return m_FaverateList;
        }
}
