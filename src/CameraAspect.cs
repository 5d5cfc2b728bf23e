/*
 * When the camera wakes, letterboxes or pillarboxes its viewport so it keeps an x_aspect:y_aspect
 * ratio, centred in the window.
 */
using UnityEngine;
 
public class CameraAspect : MonoBehaviour
{
  public float
    x_aspect = 9, y_aspect = 16;
 
  void Awake()
  {
    Camera
      mycam = GetComponent<Camera>();
    Rect
      myRect = calcAspect( x_aspect, y_aspect );
    mycam.rect = myRect;
  }
 
  Rect calcAspect( float width, float height )
  {
    // ターゲットアスペクト比(2)
    float
      target_aspect = width / height;
    // ウィンドウのアスペクト比(1)
    float
      window_aspect = (float)Screen.width / (float)Screen.height;
    // スケールを計算／①と②の比
    float
      scale = window_aspect / target_aspect;
    //----------------------------------------
    // レクトの初期化
    // 水平 <- 0.0〜1.0
    // 垂直 <- 0.0〜1.0
    // 横幅 <- 1.0 (フルサイズ)
    // 高さ <- 1.0 (フルサイズ)
    Rect
      real_rect = new Rect( 0, 0, 1, 1 );
    
    // With a 9:16 target on a 1080x2400 screen, the target is 0.5625, the window is 0.45 and the
    // scale is 0.8, giving bars top and bottom with y 0.1 and height 0.8. On a 1920x1080 screen
    // the scale is about 3.16, giving a centred width of about 0.316 at x about 0.342.
    if( 1 > scale ){
      real_rect.x = 0;
      real_rect.y = (1.0f - scale) / 2.0f;
      real_rect.width = 1;
      real_rect.height = scale;
    }else{
      float
        _scale = 1 / scale;
      real_rect.x = (1.0f - _scale) / 2.0f;
      real_rect.y = 0;
      real_rect.width = _scale;
      real_rect.height = 1;
    }
    return real_rect;
  } 
}
