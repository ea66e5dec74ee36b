using com.elroria.warlands.gameplay.worldmap;

/// <summary>
/// Ring menu mediator while the tutorial's scripted world map is up (FakeWorldmapSetupCommand
/// binds it, FakeWorldmapCleanupCommand puts the normal one back): moving, attacking and sending
/// the hero home raise the fake world map signals instead of server requests.
/// </summary>
public class FakeWorldmapRingMenuMediator : WorldMapRingMenuMediator
{
    [Inject]
    public FakeMoveStartSignal FakeMoveStartSignal { private get; set; }

    [Inject]
    public FakeAttackSignal FakeAttackSignal { private get; set; }

    [Inject]
    public FakeReturnToCastleSignal FakeReturnToCastleSignal { private get; set; }

    protected override void OnMove()
    {
        int heroEntityId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
        FakeMoveStartSignal.Dispatch(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroEntityId), CurrentProperties.SelectedPosition);
    }

    protected override void OnAttack()
    {
        FakeAttackSignal.Dispatch(selectedPosition);
    }

    protected override void OnSendHeroBackToCastle()
    {
        FakeReturnToCastleSignal.Dispatch();
    }
}
