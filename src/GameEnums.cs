/// <summary>
/// Defines the enumerations shared across the game: jobs, missions, tasks, language, sound, map
/// icons, pooling, UI components and dialogs, unlocks and vehicle properties. All but two take
/// implicit values counted from 0 in declaration order.
/// </summary>
public enum BounsTipsType
{
    Money
}

public enum JobType
{
    /// <summary>
    /// Being first, None is 0, so it is the default value of any unassigned JobType.
    /// </summary>
    None,
    PickPatient,
    EndlessPickPatient
}

public enum LanguageType
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no LanguageType member.
    /// </summary>
    Chinese = 1,
    English = 2
}

public enum MapIconType
{
    Vehicle,
    Target,
    Compelete,
    CollectMoney,
    CollectRepair,
    CollectTime
}

public enum MissionType
{
    None,
    NormalPickPatientMission,
    EndlessPickPatientMission
}

public enum PoolManagerType
{
    Test,
    TaskPart,
    Prop
}

public enum SoundType
{
    /// <summary>
    /// Like LanguageType, this starts at 1 and leaves 0 unnamed.
    /// </summary>
    Sound = 1,
    Music = 2
}

public enum TaskInitiativeUnlockCondition
{
    None,
    CostMoney
}

public enum TaskItemComponetLinkType
{
    Up,
    Down
}

public enum TaskRewardType
{
    FixedMoney,
    ScoreConversion
}

public enum TaskType
{
    Normal,
    Endless
}

public enum TransmissionGearSelector
{
    P,
    D,
    R
}

public enum UIComType
{
    LevelLattic,
    TaskNormalItem,
    TaskEndlessItem,
    NormalPickPatientProcessItem,
    TaskAimItem,
    TaskAwardLimitItem,
    GuideClickItem,
    GuideSlideToGearD,
    RechargeItem,
    MessageItem,
    MapIconItem
}

public enum UIDialogType
{
    /// <summary>
    /// Values follow position, so inserting a member here shifts the number of every later dialog
    /// type.
    /// </summary>
    Curtain,
    Control,
    Setting,
    AboutUs,
    EndlessPickPatientSettle,
    NormalPickPatientSettle,
    Evaluation,
    NormalPickPatientFailed,
    GetBonus,
    EndlessPickPatientTaskInfo,
    NormalPickPatientTaskInfo,
    Warn,
    Start,
    MainMenu,
    LoadingRes,
    NormalPickPatientMissionInfo,
    EndlessPickPatientMissionInfo,
    NormalPickPatientPause,
    EndlessPickPatientPause,
    TaskAim,
    MedicalMiniGame,
    MakeSure,
    UpgradeMakeSure,
    NoMoneyTips,
    Plot,
    Guide,
    Recharge,
    GuideExplain,
    Inform,
    Redeem,
    GobalMap,
    ADAnim
}

public enum UnlockCondition
{
    None,
    StartDriverLimits,
    Level
}

public enum VehiclePropertyType
{
    Power,
    Control,
    Durable
}
