/*
 * Sets up the person-info context: it maps IPersonInfoModel to one shared, empty PersonInfoModel
 * and binds the TSDK and person-info events to their commands.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class PersonInfoModel : IPersonInfoModel
{

}

public class PersonInfoContext : MVCSContext
{
    public PersonInfoContext(MonoBehaviour view) : base(view)
    {

    }
    public PersonInfoContext(MonoBehaviour view, ContextStartupFlags flags)
           : base(view, flags)
    {

    }

    protected override void mapBindings()
    {
        injectionBinder.Bind<IPersonInfoModel>().To<PersonInfoModel>().ToSingleton(); 
        // Each binding runs a new command instance when its event is dispatched. The TSDK
        // person-info and bean-and-diamond responses go to the forwarding commands, which
        // re-dispatch them.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo).To<TSDKGetPersonInfoCommand>();

        commandBinder.Bind(PersonInfoCommandEvent.RelationRankExtInfoReqCmd).To<RelationRankExtInfoCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRelationRankExtInfo).To<RelationRankExtInfoRspCommand>();



        commandBinder.Bind(TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond).To<TSDKGetBeanAndDiamondCommand>();


    }
}
