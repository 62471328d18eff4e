/*
 * Panel holding three bookmark and change button pairs with their objects; it adds no behaviour
 * beyond BasePanel.
 */
using UnityEngine;

public class BookMarkPanel : BasePanel
{
  public BaseUIButton Button_BookMark1;
  public BaseUIButton Button_Change1;
  public BaseUIButton Button_BookMark2;
  public BaseUIButton Button_Change2;
  public BaseUIButton Button_BookMark3;
  public BaseUIButton Button_Change3;

  public GameObject Obj_BookMark1;
  public GameObject Obj_BookMark2;
  public GameObject Obj_BookMark3;

  protected override void onEndedBringIn()
  {        
    base.onEndedBringIn();
  }
}
