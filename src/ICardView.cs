/// <summary>A card's view: BaseCardView is the one every card view derives from.</summary>
public interface ICardView
{
}
