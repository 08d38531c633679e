/*
 * Each Z press while shots remain spends one shot, updates the remaining-count label, and launches
 * a bullet prefab clone from the muzzle along this object's forward axis.
 */
using UnityEngine;
using UnityEngine.UI;

//ステージBの球発射の処理

public class Shooting : MonoBehaviour
{
    public GameObject bullet;          //弾のプレハブへの参照
    public float speed = 1000f;        //発射する弾速度初期値

    public int shotCount;              //球体発射カウント用
    public Text ShellLabel;             //UILabel

    public Transform muzzle;


    void Start()
    {
        //UILabel初期値
        ShellLabel.text = "のこり: " + shotCount;
    }

    void Update()
    {
        if (Input.GetKeyDown("z"))
        {
            // At zero shots, Z presses do nothing, so the count never goes negative.
            if (shotCount >= 1)
            {
                shotCount--;
                //UILabel更新
                ShellLabel.text = "のこり: " + shotCount;
                //実体化
                GameObject clone = Instantiate(bullet);

                Vector3 force;
                // Forward is a unit vector, so with the default speed 1000 the force has magnitude
                // 1000.
                force = this.gameObject.transform.forward * speed;
                clone.GetComponent<Rigidbody>().AddForce(force);

                // The added force acts at the next physics step, so placing the clone at the
                // muzzle afterwards still launches it from there.
                clone.transform.position = muzzle.position;
            }
        }
    }
}
