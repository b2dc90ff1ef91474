/*
 * Opens and closes the shop overlay, a set of renderers and colliders toggled together. A click
 * raycast from Camera.main onto ShopIcon enables every shop part and sets ShopIsActive. ShopX,
 * Escape or the tail of the mShopTimer countdown clear that flag. The last block of Update then
 * disables all those parts while the flag is false, but only while WhenHiden is negative, which
 * this class never changes.
 */
using UnityEngine;

// 음식상점에 관리.
public class Shop : MonoBehaviour {

    public GameObject ShopObject; // 상점
    public GameObject ShopWater;  // 구입 물
    public GameObject ShopFood;   // 구입 사료
    public GameObject ShopMilk;   // 우유 판매버튼
    public GameObject ShopMilkCount; // 판매직전의 우유 그림
    public GameObject ShopMilkCountText; // 판매직전의 우유 개수 표시
    public GameObject ShopFoodCount; 
    public GameObject ShopFoodCountText;
    public GameObject ShopDrinkCount;
    public GameObject ShopDrinkCountText;
    public GameObject ShopX;    // X표시 지우기, 상점닫기.
    public GameObject PotionUP; // 레벨올리는 포션
    public GameObject PotionDown; // 레벨내리는 포션
    public GameObject ChickenTrigger; // 알 뽑아내는 버튼
    public GameObject PigTrigger; // 응가 뽑아내는 버튼
    public GameObject HorseTrigger; // 말버튼
    public GameObject DefoutSkin; // 소 시리즈 버튼
    

    /// <summary>
    /// This is the only flag the hiding block checks, and clearing it has no visible effect unless
    /// WhenHiden is below 0.
    /// </summary>
    public bool ShopIsActive; // 상점 활성화, 비활성화
    public float WhenHiden; // 상점이 뜨고 몇초뒤에 오브젝트와 충동되게 하는 변수

    public Texture2D ShopClicked;
    public Texture2D ShopUnclicked;

    public GameObject Page1;
    public GameObject Page2;



    /// <summary>
    /// A ShopX click sets it to 20. It is lowered once per frame and clamped at 0, and it clears
    /// ShopIsActive again when it reaches 2 and 1, which is eighteen and nineteen frames after the
    /// click.
    /// </summary>
    private int mShopTimer; // 상점에 X버튼 누르면 상점 껄 효과의 동작 시간 제어하는 변수

    void Update()
    {



        mShopTimer--;
        if (mShopTimer < 1)
        {
            mShopTimer = 0;
        }

        // If ShopIcon is clicked again before this countdown ends, this still clears ShopIsActive,
        // so the reopened shop hides again.
        if (mShopTimer < 3 && mShopTimer > 0)
        {
            ShopIsActive = false;
        }



        if (Input.GetButtonDown("Fire1"))
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Opening resets the X to its unpressed texture. It also enables page, trigger and
            // potion colliders whose renderers are not switched here.
            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("ShopIcon"))
            {
                ShopX.GetComponent<Renderer>().material.mainTexture = ShopUnclicked;
                Page1.GetComponent<SphereCollider>().enabled = true;
                Page2.GetComponent<SphereCollider>().enabled = true;
                ChickenTrigger.GetComponent<SphereCollider>().enabled = true;
                DefoutSkin.GetComponent<SphereCollider>().enabled = true;
                PigTrigger.GetComponent<SphereCollider>().enabled = true;
                HorseTrigger.GetComponent<SphereCollider>().enabled = true;
                PotionUP.GetComponent<SphereCollider>().enabled = true;
                PotionDown.GetComponent<SphereCollider>().enabled = true;
                ShopObject.GetComponent<MeshRenderer>().enabled = true;
                ShopObject.GetComponent<BoxCollider>().enabled = true;
                ShopX.GetComponent<MeshRenderer>().enabled = true;
                ShopX.GetComponent<SphereCollider>().enabled = true;
                ShopWater.GetComponent<MeshRenderer>().enabled = true;
                ShopWater.GetComponent<SphereCollider>().enabled = true;
                ShopFood.GetComponent<MeshRenderer>().enabled = true;
                ShopFood.GetComponent<SphereCollider>().enabled = true;
                ShopMilk.GetComponent<MeshRenderer>().enabled = true;
                ShopMilk.GetComponent<SphereCollider>().enabled = true;
                ShopMilkCount.GetComponent<MeshRenderer>().enabled = true;
                ShopMilkCountText.GetComponent<MeshRenderer>().enabled = true;
                ShopFoodCount.GetComponent<MeshRenderer>().enabled = true;
                ShopFoodCountText.GetComponent<MeshRenderer>().enabled = true;
                ShopDrinkCount.GetComponent<MeshRenderer>().enabled = true;
                ShopDrinkCountText.GetComponent<MeshRenderer>().enabled = true;

                ShopIsActive = true;

            }

        }


        if (Input.GetButtonDown("Fire1"))
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("ShopX"))
            {
                ShopX.GetComponent<Renderer>().material.mainTexture = ShopClicked;
                
                // ShopIsActive is also cleared right away. When WhenHiden is negative, ShopX's
                // renderer is turned off later in this same frame, so the pressed texture is not
                // drawn.
                mShopTimer = 20;

                ShopIsActive = false;

            }

        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ShopIsActive == true)
            {
                ShopIsActive = false;

            }
        }

        // This block runs after the input checks, so a close by ShopX or Escape takes effect in
        // the same frame. It then reassigns the same disabled states on every frame the shop stays
        // closed.
        if (ShopIsActive == false)
        {
            if (WhenHiden < 0)
            {
                ShopObject.GetComponent<BoxCollider>().enabled = false;
                Page1.GetComponent<SphereCollider>().enabled = false;
                Page2.GetComponent<SphereCollider>().enabled = false;
                DefoutSkin.GetComponent<SphereCollider>().enabled = false;
                ShopObject.GetComponent<MeshRenderer>().enabled = false;
                ChickenTrigger.GetComponent<SphereCollider>().enabled = false;
                PigTrigger.GetComponent<SphereCollider>().enabled = false;
                HorseTrigger.GetComponent<SphereCollider>().enabled = false;
                PotionUP.GetComponent<SphereCollider>().enabled = false;
                PotionDown.GetComponent<SphereCollider>().enabled = false;
                ShopX.GetComponent<MeshRenderer>().enabled = false;
                ShopX.GetComponent<SphereCollider>().enabled = false;
                ShopWater.GetComponent<MeshRenderer>().enabled = false;
                ShopWater.GetComponent<SphereCollider>().enabled = false;
                ShopFood.GetComponent<MeshRenderer>().enabled = false;
                ShopFood.GetComponent<SphereCollider>().enabled = false;
                ShopMilk.GetComponent<MeshRenderer>().enabled = false;
                ShopMilk.GetComponent<SphereCollider>().enabled = false;
                ShopMilkCount.GetComponent<MeshRenderer>().enabled = false;
                ShopMilkCountText.GetComponent<MeshRenderer>().enabled = false;
                ShopFoodCount.GetComponent<MeshRenderer>().enabled = false;
                ShopFoodCountText.GetComponent<MeshRenderer>().enabled = false;
                ShopDrinkCount.GetComponent<MeshRenderer>().enabled = false;
                ShopDrinkCountText.GetComponent<MeshRenderer>().enabled = false;


            }
        }

    }
}
