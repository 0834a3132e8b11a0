/// <summary>
/// Keys that the game room screen (GameView, the matching views, the game chat) dispatches to its mediator.
/// </summary>
public enum GameViewEvent {
	SitDownClk,
	BackSceneClk,
	UserReady,
	AIServerInit,
	QuickEnterGame,
	MakeRuleReq,
	FriendRoomInviteReq,
	ChatFaceClick,
	AIPlayerMove,
	UnLockToReLoginMainsvrReq,
	Count,
	CallGMJudgeResultReq,
	CallGMUncivilizedLanguageReq,
	ReqAIMove,
	JudgeSituation,
	SkipRound,
	Retract,
	Draw,
	GiveUp,
	ReportingReq,
	AIGameResult,
	ClickBoard,
}
