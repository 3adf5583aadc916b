namespace Logic.Skill
{
    // ScriptM.SunStormAndTszxArmor.cs imports Logic.Skill and uses nothing from it; a namespace exists only through a type.
    public static class SkillM
    {
    }
}
