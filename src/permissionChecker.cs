/*
 * Checks and requests Android's external storage write permission used for screen sharing. Awake
 * replaces each text field with its localized string, so the field defaults act as localization
 * keys and localizeManager must be loaded first. getPermission reads the current state through
 * JNI. showWritePersissionError shows an info dialog whose OK button calls requestPermission,
 * which on grant sends ShowShareWindow to the object named camera and on refusal shows the error
 * dialog.
 */
using UnityEngine;

public class permissionChecker : MonoBehaviour
{
    public string writePermissionInfo = "ゲーム画面を撮影してSNS等で共有するために権限の設定が必要です。機能を利用するために権限の設定を許可してください。";
    public string writePermissionReq = "思い出の食堂にSDカードへのアクセスを許可しますか？";
    public string writePermissionError = "ゲーム画面を撮影してSNS等で共有するために権限の設定が必要です。権限が許可されなかったため機能を利用できません。";
    public string ok = "Ok";
    public string allow = "許可する";
    public string notAllow = "許可しない";

    void Awake() {
        writePermissionInfo = scriptManager.localizeManagerScript.GetString(writePermissionInfo);
        writePermissionReq = scriptManager.localizeManagerScript.GetString(writePermissionReq);
        writePermissionError = scriptManager.localizeManagerScript.GetString(writePermissionError);
        ok = scriptManager.localizeManagerScript.GetString(ok);
        allow = scriptManager.localizeManagerScript.GetString(allow);
        notAllow = scriptManager.localizeManagerScript.GetString(notAllow);
    }

    public bool getPermission(string permission)
    {

        localizeManager localizeManagerScript = GameObject.Find("localizeManager").GetComponent<localizeManager>();

        Debug.Log("CheckPermission...");

        //Javaの処理を呼び出すために、Unityから仮想マシーンにアクセスする用のクラス
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            //activityプロパティにアクセスして、Unityのアクティビティのクラスを取得
            using (AndroidJavaObject objActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //パーミッションの確認
                using (AndroidJavaClass cls_ContextCompat = new AndroidJavaClass("android.support.v4.content.ContextCompat"))
                {
                    Debug.Log("CheckPermission...1");
                    //パーミッションの確認（permissionにあるパーミッションの変数を引き渡している）
                    int permissionCheck = cls_ContextCompat.CallStatic<int>("checkSelfPermission",objActivity, permission);

                    //確認結果
                    if (permissionCheck == 0)
                    { //許可されている
                        Debug.Log("CheckPermission...true");
                        // Returning inside the using blocks still disposes all three Java
                        // references.
                        return true;
                    }
                }
            }
        }
        
        Debug.Log("CheckPermission...false");
        return false;
    }

     public void showWritePersissionError() {
        NativeDialogs.Instance.ShowMessageBox(string.Empty, writePermissionInfo, new string[] { ok }, false, (button) => {
            // Button labels are the localized strings, so the match uses the localized ok and not
            // the key.
            if ( button == ok ){
                requestPermission();
                Debug.Log("Pressed button is " + button);
            }
        });

    }

    public void requestPermission()
    {
        Debug.Log("WRITE_EXTERNAL_STORAGE start!!");
        //パーミッションリクエスト
        //WRITE_EXTERNAL_STORAGEのリクエスト（permissionChecker内でつかっているパーミッションをここで操作している）
        UniAndroidPermission.RequestPremission(AndroidPermission.WRITE_EXTERNAL_STORAGE, () => {
            Debug.Log("WRITE_EXTERNAL_STORAGE is permitted NOW!!");//パーミッションを操作した後に実行
            // Needs an active object named camera with a ShowShareWindow receiver, or SendMessage
            // logs an error.
            GameObject.Find("camera").SendMessage("ShowShareWindow");
        },() => {
            Debug.Log("WRITE_EXTERNAL_STORAGE id NOT permitted...");
            // On refusal only an OK button is shown, and its callback does nothing.
            NativeDialogs.Instance.ShowMessageBox(string.Empty, writePermissionError, new string[] { ok }, false, (button) => {
                
            });
        });

        Debug.Log("WRITE_EXTERNAL_STORAGE finish!!");// 切り替えがOS側の処理でやられるため処理が先に行ってしまっている。
    }
}
