/*
 * Unity root object that creates its StudyContext in Awake.
 */
using strange.extensions.context.impl;

public class StudyRoot : ContextView
{
    void Awake()
        {
            context = new StudyContext(this);
        }
}
