/// <summary>
/// Base type for one state of an entity, holding a Target field and offering empty Enter, Execute
/// and Exit hooks that subclasses override as needed.
/// </summary>
public class State<entity_type>
{
    //指定这个类型是为了使子类可以引用拥有者的实际类型。   
    public entity_type Target;
    //当从一个状态进入到另一个状态的时候，这两个方法被调用   
    public virtual void Enter(entity_type entityType) { }
    /// <summary>
    /// Empty by default, so a subclass that leaves a hook unoverridden does nothing at that step.
    /// </summary>
    public virtual void Execute(entity_type entityType) { }
    public virtual void Exit(entity_type entityType) { }
}
