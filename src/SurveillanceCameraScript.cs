/*
 * Walks a NavMeshAgent through the route waypoints at normal speed, either looping or going back
 * and forth. When the player enters its trigger, it stops its own AudioSource, plays an alert
 * sound and enables the child CallArea for one second. While enabled, that child's
 * SurveillanceCameraScript2 calls SetDestination on any object named "Enemy" that enters it.
 * Update does nothing while the player cannot be operated.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AI3
{
    public Transform route;//先を巡回するAIとして使用する場合設定
}
[System.Serializable]
public class SurveillanceCameraScript : MonoBehaviour
{
    EnemyStatus2 enemyStatus;
    NavMeshAgent navagent;
   
    //現在のポジションナンバー
    private int no = 0;
    //直前のポジションナンバー
    int no_bk = -1;
    //移動方向
    int turn = 1;
    //巡回時の移動スピード
    float normalSpeed = 1.0f;

    //共通する変数
    public bool startFlg = true;
    public Transform[] route;//先を巡回するAIとして使用する場合設定

    AudioClip seClipSurveillance;

    Vector3 vec;
    float rot;
    Quaternion fromRot;
    Quaternion toRotation;
    private GameObject player;
    private GameObject gameSystem;
    PlayerScript playerScript;
    GameObject callArea;
    SurveillanceCameraScript2 surveillanceCameraScript2;
    // Use this for initialization
    void Start()
    {
        navagent = GetComponent<NavMeshAgent>();

        player = GameObject.FindWithTag("Player");
        playerScript = player.GetComponent<PlayerScript>();
        callArea = transform.Find("CallArea").gameObject;
        surveillanceCameraScript2 = callArea.GetComponent<SurveillanceCameraScript2>();
        // CallArea stays disabled until the player is spotted.
        callArea.active = false;
 

        string SE_Path = "SE/A1_02045";
        seClipSurveillance = Resources.Load(SE_Path, typeof(AudioClip)) as AudioClip;
        ChangeNormal();
    }

    // Update is called once per frame
    void Update()
    {
        if (playerScript.OperationIsImpossible)
        {
            return;
        }
        if (player == null)//プレイヤーがいない
        {
            return;
        }
        switch (enemyStatus)
        {
            case EnemyStatus2.NORMAL:
                EnemyNormal();
                break;
        }
    }




    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            callArea.active = true;

            audio.Stop();

             print("Call");
             AudioSource.PlayClipAtPoint(seClipSurveillance, transform.position, GameData.SeVolume);
            // Time1 disables CallArea again after one second.
            StartCoroutine(Time1(1.0f));
        }
    }


    //次のポジションに移動
    void Progress()
    {

        if (startFlg)
        {//ループタイプの時の処理

            // Loop example with three waypoints: 0, 1, 2, then back to 0.
            no += turn;
            if (route.Length == no)//最後までいったら
            {
                no = 0;
            }
        }
        else
        {//往復タイプの時の処理

            // Back-and-forth example with three waypoints: 0, 1, 2; then no reaches 3, so turn
            // flips and no returns to 2. No new destination is set because no still equals no_bk,
            // so the next arrival check moves on to 1, then 0, where turn flips to +1 again.
            no += turn;
            if (turn == 1)
            {
                if (route.Length == no)//最後までいったら
                {
                    turn = -1;
                    no += turn;
                }
            }
            else
            {
                if (no <= 0)
                {
                    turn = 1;
                    no = 0;
                }
            }
        }

    }

    //通常時の編集可能な敵のAI動作
    void EnemyNormal()
    {
        if (route.Length == 0)
        {//設定なし
            return;
        }

        // On the first call no_bk is -1, so the first waypoint is always set.
        if (no != no_bk)
        {//ポジションが変わったときのみ目的地を修正する
            no_bk = no;
            if (route[no] != null)
            {
                navagent.SetDestination(route[no].position);
                // Returning here leaves the arrival check for a later frame, after the new
                // destination has been set.
                return;
            }
            else
            {
                print("AIの動作が未設定です(" + gameObject.name + ")");
            }
        }
        //位置が近くなったら次を目的位置にする
        if (navagent.remainingDistance < 0.5f)
        {
            Progress();
        }
    }

    //移動スピードを変更し、ステータスを通常に切り替える
    void ChangeNormal()
    {
        navagent.speed = normalSpeed;
        enemyStatus = EnemyStatus2.NORMAL;
    }

    IEnumerator Time1(float time)
    {
        yield return new WaitForSeconds(time);
        callArea.active = false;
        StopCoroutine("Time1");
    }
 



    //警備員の状態
    enum EnemyStatus2
    {
        NORMAL,//通常
}
}
