/// <summary>
/// Plain holder of six public int fields, with no methods of its own.
/// </summary>
public class HappyFeverPointInfo
{
	public int m_HappyFeverMax;
	public int m_Stroke;
	public int m_StrokeFriends;
	public int m_ChefMeal;
	public int m_MealTicket;
	public int m_BathTicket;
}
