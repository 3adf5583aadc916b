namespace Logic.Skill
{
    // ScriptM.10.cs imports Logic.Skill and uses nothing from it; a namespace exists only through a type.
    public static class SkillM
    {
    }
}
