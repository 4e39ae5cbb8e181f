using System;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    internal static void jbu(std.qv* e, int* _Ptr, int* g)
    {
      if(_Ptr != null)
      {
        *_Ptr = *g;
      }
    }

    /// <summary>
    /// The flag is stored before the shared live view is notified, so the notification sees the new
    /// state. The live view is created on first use.
    /// </summary>
    internal static void jcd(FFTCtrlGuideline* e)
    {
      *((sbyte*)e + 116) = 1;
      jle(jja());
    }

    internal static void jce(FFTCtrlGuideline* e)
    {
      *((sbyte*)e + 116) = 0;
      jlf(jja());
    }

    internal static void jci(FFTCtrlGuideline* e, int gideColor)
    {
      *(int*)((IntPtr)e + 120) = gideColor;
      jlg(jja());
    }

    internal static int jcj(FFTCtrlGuideline* e)
    {
      return *(int*)((IntPtr)e + 120);
    }

    internal static void jct(FFTCtrlGuidelineView* e)
    {
      *(int*)((IntPtr)e + 160) = 0;
    }

    internal static int jcu(FFTCtrlGuidelineView* e)
    {
      return *(int*)((IntPtr)e + 160);
    }

    internal static void jcv(FFTCtrlGuidelineView* e, double momentX, double momentY)
    {
      *(double*)((IntPtr)e + 168) = momentX;
      *(double*)((IntPtr)e + 176) = momentY;
    }

    internal static void jcw(FFTCtrlGuidelineView* e, double offsetX, double offsetY)
    {
      *(double*)((IntPtr)e + 184) = offsetX;
      *(double*)((IntPtr)e + 192) = offsetY;
    }

    internal static void jcz(FFTCtrlGuidelineView* e)
    {
      *(double*)((IntPtr)e + 128) = 0.5;
      *(double*)((IntPtr)e + 136) = 0.5;
    }

    internal static bool jdc(FFTCtrlLiveview* e)
    {
      return *((sbyte*)e + 1049072) != 0;
    }

    internal static void jdh(FFTCtrlHistogram* e)
    {
      // The pointer starts one 256-entry block into the table, so the offsets -256, 0, +256, +512
      // and +768 clear five arrays of 256 longs each, one slot per pass. After the loop the
      // per-pixel values and the summary fields are reset.
      FFTCtrlHistogram* histogramData = (FFTCtrlHistogram*)((IntPtr)e + 2168);
      uint num = 256;
      do
      {
        *((long*)histogramData - 256L) = 0L;
        *((long*)histogramData + 0L) = 0L;
        *((long*)histogramData + 256L) = 0L;
        *((long*)histogramData + 512L) = 0L;
        *((long*)histogramData + 768L) = 0L;
        histogramData = (FFTCtrlHistogram*)((IntPtr)histogramData + 8);
        num -= 1;
      }
      while(num > 0);
      *(long*)((IntPtr)e + 10384) = 0L;
      *(long*)((IntPtr)e + 10392) = 0L;
      *(long*)((IntPtr)e + 10400) = 0L;
      *(long*)((IntPtr)e + 10408) = 0L;
      *(long*)((IntPtr)e + 10416) = 0L;
      *(long*)((IntPtr)e + 10424) = 0L;
      *(long*)((IntPtr)e + 10432) = 0L;
      *(long*)((IntPtr)e + 10440) = 0L;
      *(long*)((IntPtr)e + 10448) = 0L;
      *(long*)((IntPtr)e + 10456) = 0L;
      *(long*)((IntPtr)e + 10464) = 0L;
      *(long*)((IntPtr)e + 10472) = 0L;
      *(long*)((IntPtr)e + 10480) = 0L;
      *(long*)((IntPtr)e + 10488) = 0L;
      *(long*)((IntPtr)e + 10496) = 0L;
      *(long*)((IntPtr)e + 10504) = 0L;
      *(long*)((IntPtr)e + 10512) = 0L;
      *(double*)((IntPtr)e + 10520) = 0;
      *(double*)((IntPtr)e + 10528) = 0;
      *(double*)((IntPtr)e + 10536) = 0;
      *(double*)((IntPtr)e + 10544) = 0;
      *(double*)((IntPtr)e + 10552) = 0;
      *(double*)((IntPtr)e + 10560) = 0;
      *(double*)((IntPtr)e + 10568) = 0;
      *(double*)((IntPtr)e + 10576) = 0;
      *(double*)((IntPtr)e + 10584) = 0;
      *(double*)((IntPtr)e + 10592) = 0;
      *(double*)((IntPtr)e + 10600) = 0;
      *(double*)((IntPtr)e + 10608) = 0;
      *(double*)((IntPtr)e + 10616) = 0;
      *(double*)((IntPtr)e + 10624) = 0;
      *(double*)((IntPtr)e + 10632) = 0;
      *(long*)((IntPtr)e + 10640) = 0L;
      *(long*)((IntPtr)e + 10648) = 0L;
      *(long*)((IntPtr)e + 10656) = 0L;
      *(long*)((IntPtr)e + 10664) = 0L;
      *(long*)((IntPtr)e + 10672) = 0L;
      *(int*)((IntPtr)e + 10360) = 0;
      *(int*)((IntPtr)e + 10364) = 0;
      *(int*)((IntPtr)e + 10368) = 0;
      *(int*)((IntPtr)e + 10372) = 0;
      *(int*)((IntPtr)e + 10376) = 0;
    }

    /// <summary>
    /// Sets the defaults: threshold 250, colour (255,0,0), and display disabled.
    /// </summary>
    internal static void jdk(FFTCtrlHistogram* e)
    {
      *((sbyte*)e + 10687) = 0;
      *(int*)((IntPtr)e + 10680) = 250;
      *((sbyte*)e + 10684) = unchecked((sbyte)byte.MaxValue);
      *((sbyte*)e + 10685) = 0;
      *((sbyte*)e + 10686) = 0;
    }

    /// <summary>
    /// Sets the defaults: threshold 5, colour (0,0,255), and display disabled.
    /// </summary>
    internal static void jdl(FFTCtrlHistogram* e)
    {
      *((sbyte*)e + 10695) = 0;
      *(int*)((IntPtr)e + 10688) = 5;
      *((sbyte*)e + 10692) = 0;
      *((sbyte*)e + 10693) = 0;
      *((sbyte*)e + 10694) = unchecked((sbyte)byte.MaxValue);
    }

    /// <summary>
    /// Sets the lower highlight threshold and its area colour. Values above 255 or a null colour
    /// are ignored, and in that case the enable flag at 10687 is left as it was.
    /// </summary>
    internal static void jdm(FFTCtrlHistogram* e, uint iMin, byte* pAreaColor)
    {
      if(iMin <= byte.MaxValue && pAreaColor != null)
      {
        *(int*)((IntPtr)e + 10680) = (int)iMin;
        *((byte*)e + 10684) = *pAreaColor;
        *((byte*)e + 10685) = *((byte*)pAreaColor + 1);
        *((byte*)e + 10686) = *((byte*)pAreaColor + 1 + 1);
        *((sbyte*)e + 10687) = 1;
      }
    }

    /// <summary>
    /// This is the same as the lower threshold setter, but for the upper threshold block at
    /// 10688..10695.
    /// </summary>
    internal static void jdn(FFTCtrlHistogram* e, uint iMax, byte* pAreaColor)
    {
      if(iMax <= byte.MaxValue && pAreaColor != null)
      {
        *(int*)((IntPtr)e + 10688) = (int)iMax;
        *((byte*)e + 10692) = *pAreaColor;
        *((byte*)e + 10693) = *((byte*)pAreaColor + 1);
        *((byte*)e + 10694) = *((byte*)pAreaColor + 1 + 1);
        *((sbyte*)e + 10695) = 1;
      }
    }

    internal static void jdp(FFTCtrlHistogram* e, byte* pHistogramImageData, uint lWidth, uint lHeight, uint lBytesPerRow, uint lPosX, uint lPosY, int iImageFormatType)
    {
      // The pixel must lie inside the image and the buffer must be non-null. If either check
      // fails, the stored values stay untouched.
      if(pHistogramImageData != null && lWidth != 0u && lHeight != 0u && lWidth > lPosX && lHeight > lPosY)
      {
        *(int*)((IntPtr)e + 10360) = 0;
        *(int*)((IntPtr)e + 10364) = 0;
        *(int*)((IntPtr)e + 10368) = 0;
        *(int*)((IntPtr)e + 10372) = 0;
        *(int*)((IntPtr)e + 10376) = 0;
        *((sbyte*)e + 10380) = 1;
        byte* imagedataadr = pHistogramImageData + (int)(lBytesPerRow * lPosY);
        double num;
        double num2;
        switch(iImageFormatType)
        {
        case 1:
        {
          // Each pixel is 3 bytes here, so pixel x starts at x*3 within the row. The row start is
          // lBytesPerRow * lPosY, which allows for stride padding.
          imagedataadr = imagedataadr + lPosX * 3;
          byte pixelB = *imagedataadr;
          *(int*)((IntPtr)e + 10364) = (int)pixelB;
          imagedataadr++;
          byte pixelG = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG;
          byte pixelR = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10372) = (int)pixelR;
          // Luma from 8-bit B,G,R at this pixel: weights 5866 for G, 2989 for B and 1145 for R,
          // summed to 10000 and then divided back down. Pure white (255,255,255) gives
          // 2550000/10000 = 255.
          byte pixelY = (byte)((pixelG * 5866 + pixelB * 2989 + pixelR * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY;
          break;
        }
        case 2:
        {
          // Each pixel is 4 bytes, and the first byte is skipped, so channel reads begin at byte 1
          // of the pixel.
          imagedataadr = imagedataadr + lPosX * 4 + 1;
          byte pixelB2 = *imagedataadr;
          *(int*)((IntPtr)e + 10364) = (int)pixelB2;
          imagedataadr++;
          byte pixelG2 = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG2;
          byte pixelR2 = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10372) = (int)pixelR2;
          byte pixelY2 = (byte)((pixelG2 * 5866 + pixelB2 * 2989 + pixelR2 * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY2;
          break;
        }
        case 3:
        {
          // Each pixel is 4 bytes with the channels in the first three; the fourth byte is not
          // read.
          imagedataadr = imagedataadr + lPosX * 4;
          byte pixelB3 = *imagedataadr;
          *(int*)((IntPtr)e + 10364) = (int)pixelB3;
          imagedataadr++;
          byte pixelG3 = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG3;
          byte pixelR3 = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10372) = (int)pixelR3;
          byte pixelY3 = (byte)((pixelG3 * 5866 + pixelB3 * 2989 + pixelR3 * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY3;
          break;
        }
        case 4:
        {
          imagedataadr = imagedataadr + lPosX * 3;
          byte pixelB4 = *imagedataadr;
          *(int*)((IntPtr)e + 10372) = (int)pixelB4;
          imagedataadr++;
          byte pixelG4 = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG4;
          byte pixelR4 = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10364) = (int)pixelR4;
          // In this BGR/RGB-swapped layout the 2989 weight goes to the byte stored at 10364, and
          // the 1145 weight to the byte stored at 10372. That keeps Y consistent with the channel
          // slots used by formats 1 to 3.
          byte pixelY4 = (byte)((pixelG4 * 5866 + pixelR4 * 2989 + pixelB4 * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY4;
          break;
        }
        case 5:
        {
          imagedataadr = imagedataadr + lPosX * 4;
          byte pixelB5 = *imagedataadr;
          *(int*)((IntPtr)e + 10372) = (int)pixelB5;
          imagedataadr++;
          byte pixelG5 = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG5;
          byte pixelR5 = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10364) = (int)pixelR5;
          byte pixelY5 = (byte)((pixelG5 * 5866 + pixelR5 * 2989 + pixelB5 * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY5;
          break;
        }
        case 6:
        {
          imagedataadr = imagedataadr + lPosX * 4 + 1;
          byte pixelB6 = *imagedataadr;
          *(int*)((IntPtr)e + 10372) = (int)pixelB6;
          imagedataadr++;
          byte pixelG6 = *imagedataadr;
          *(int*)((IntPtr)e + 10368) = (int)pixelG6;
          byte pixelR6 = *(imagedataadr + 1);
          *(int*)((IntPtr)e + 10364) = (int)pixelR6;
          byte pixelY6 = (byte)((pixelR6 * 2989 + pixelG6 * 5866 + pixelB6 * 1145) / 10000);
          *(int*)((IntPtr)e + 10360) = (int)pixelY6;
          break;
        }
        case 7:
        {
          imagedataadr = imagedataadr + lPosX * 4;
          byte pixelA7 = *imagedataadr;
          imagedataadr++;
          byte pixelG7 = *imagedataadr;
          imagedataadr++;
          // The first byte is used as a 0..255 scale factor, and the next three bytes are divided
          // by it to undo the premultiplication. An example: factor 128 gives num of about 0.502,
          // so a stored 64 reads back as 127. A factor of 0 divides by zero, and the & 255 masks
          // any result above 255 down to its low byte.
          num = pixelA7 / 255.0;
          byte nar = (byte)((uint)(pixelG7 / num) & 255u);
          byte nai = (byte)((uint)(*imagedataadr / num) & 255u);
          byte pixelY7 = (byte)((uint)(*(imagedataadr + 1) / num) & 255u);
          *(int*)((IntPtr)e + 10364) = (int)nar;
          *(int*)((IntPtr)e + 10368) = (int)nai;
          *(int*)((IntPtr)e + 10372) = (int)pixelY7;
          *(int*)((IntPtr)e + 10360) = (int)((byte)((nai * 5866 + nar * 2989 + pixelY7 * 1145) / 10000));
          break;
        }
        case 8:
        {
          imagedataadr = imagedataadr + lPosX * 4;
          byte pixelB8 = *imagedataadr;
          imagedataadr++;
          byte pixelG8 = *imagedataadr;
          imagedataadr++;
          byte pixelA8 = *(imagedataadr + 1);
          // The scale factor sits in the fourth byte of the pixel here. Its divide-back rules are
          // the same as in format 7.
          num2 = pixelA8 / 255.0;
          byte nbc = (byte)((uint)(pixelB8 / num2) & 255u);
          byte nbf = (byte)((uint)(pixelG8 / num2) & 255u);
          byte nbi = (byte)((uint)(*imagedataadr / num2) & 255u);
          *(int*)((IntPtr)e + 10372) = (int)nbc;
          *(int*)((IntPtr)e + 10368) = (int)nbf;
          *(int*)((IntPtr)e + 10364) = (int)nbi;
          *(int*)((IntPtr)e + 10360) = (int)((byte)((nbf * 5866 + nbi * 2989 + nbc * 1145) / 10000));
          break;
        }
        }
        *(int*)((IntPtr)e + 10376) = *(int*)((IntPtr)e + 10372) + *(int*)((IntPtr)e + 10364) + *(int*)((IntPtr)e + 10368);
      }
    }

    internal static int jdw(FFTCtrlImageInfomation* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
      // The byte string at offset 512 of the device information is measured here. If it is empty,
      // the result is 0 and igx is never called.
      XSDK_DeviceInformation* p = (XSDK_DeviceInformation*)((IntPtr)(void*)deviceInfo + 512);
      XSDK_DeviceInformation* p2 = p;
      if(*(sbyte*)p != 0)
      {
        do
        {
          p2 = (XSDK_DeviceInformation*)((IntPtr)p2 + 1);
        }
        while(*(sbyte*)p2 != 0);
      }
      int num = (int)((byte*)p2 - (byte*)p);
      int result;
      if(num <= 0)
      {
        result = 0;
      }
      else
      {
        // When hjy reports 1 and hkt returns a nonzero value, the method returns 0 without calling
        // igx.
        int num2 = (int)hjy((CFFCamera*)(*(int*)((IntPtr)e + 44)), 1);
        if(num2 == 1)
        {
          int num3 = (int)hkt((CFFCamera*)*(int*)((IntPtr)e + 44));
          if(num3 != 0)
          {
            result = 0;
            return result;
          }
        }
        num2 = Module1.igx((FFTBase*)e, priorityMode, deviceInfo);
        result = num2;
      }
      return result;
    }

    internal static void jdx(FFTCtrlImageInfomation* e, int bShow)
    {
      Module1.igz((FFTBase*)e, bShow);
    }

    internal static void jdy(FFTCtrlImageInfomation* e)
    {
      Module1.ihf((FFTBase*)e);
    }

    internal static void jdz(FFTCtrlImageInfomation* e)
    {
      Module1.ihc((FFTBase*)e);
      Module1.jed(e);
    }

    internal static void jea(FFTCtrlImageInfomation* e, std.qd* pKeyMap)
    {
    }

    internal static bool jeb(FFTCtrlImageInfomation* e)
    {
      return *((sbyte*)e + 112) != 0;
    }

    internal static int jev(FFTCtrlImageQualitySettings* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
      int result;
      // Only priority mode 2 is handled; every other mode returns 0.
      if(priorityMode != 2)
      {
        result = 0;
      }
      else
      {
        XSDK_DeviceInformation* p = (XSDK_DeviceInformation*)((IntPtr)(void*)deviceInfo + 512);
        XSDK_DeviceInformation* p2 = p;
        if(*(sbyte*)p != 0)
        {
          do
          {
            p2 = (XSDK_DeviceInformation*)((IntPtr)p2 + 1);
          }
          while(*(sbyte*)p2 != 0);
        }
        int num = (int)((byte*)p2 - (byte*)p);
        int result2;
        if(num <= 0)
        {
          result2 = 0;
        }
        else
        {
          int num2 = Module1.igx((FFTBase*)e, priorityMode, deviceInfo);
          result2 = num2;
        }
        result = result2;
      }
      return result;
    }

    internal static int jew(FFTCtrlImageQualitySettings* e)
    {
      uint num = (uint)(*(int*)((IntPtr)e + 44));
      int result;
      // A zero handle at offset 44 means there is nothing to query, so the result is 0.
      if(num == 0u)
      {
        result = 0;
      }
      else
      {
        int num2 = hks((CFFCamera*)num);
        result = num2;
      }
      return result;
    }

    internal static int jex(FFTCtrlImageQualitySettings* e)
    {
      int num = hkt((CFFCamera*)*(int*)((IntPtr)e + 44));
      int result;
      // A value is reported only while hkt returns 3; otherwise the result is 0.
      if(num == 3)
      {
        result = hks((CFFCamera*)(*(int*)((IntPtr)e + 44)));
      }
      else
      {
        int num2 = 0;
        result = num2;
      }
      return result;
    }

    internal static int jey(FFTCtrlImageQualitySettings* e)
    {
      uint num = *(uint*)((IntPtr)e + 44);
      int result;
      if(num == 0u)
      {
        result = 0;
      }
      else
      {
        int num2 = hlv((CFFCamera*)((int)num));
        result = num2;
      }
      return result;
    }

    internal static bool jez(FFTCtrlImageQualitySettings* e)
    {
      return *((sbyte*)e + 112) != 0;
    }

    internal static bool jiu(CFFCamera* e)
    {
      return *(sbyte*)e != 0;
    }

    internal static FFTCtrlHistogram* jiv(FFTCtrlLiveview* e)
    {
      return (FFTCtrlHistogram*)(*(int*)((IntPtr)e + 1048720));
    }

    internal static FFTCtrlLiveviewNav* jiw(FFTCtrlLiveview* e)
    {
      return (FFTCtrlLiveviewNav*)(*(int*)((IntPtr)e + 1048724));
    }

    internal static FFTCtrlSequentialShooting* jix(FFTCtrlLiveview* e)
    {
      return (FFTCtrlSequentialShooting*)(*(int*)((IntPtr)e + 1048800));
    }

    internal static bool jiy(FFTCtrlLiveview* e)
    {
      return *((sbyte*)e + 1048804) != 0;
    }

    internal static bool jiz(FFTCtrlLiveview* e)
    {
      return *((sbyte*)e + 1048811) != 0;
    }

    /// <summary>
    /// This is a lazily created, process-wide live-view object shared by all helpers. If allocation
    /// returns null, the global stays null and the next call tries again. If the constructor
    /// throws, the finally block frees the raw block before the exception leaves.
    /// </summary>
    internal static FFTCtrlLiveview* jja()
    {
      if(Module1.g_pFFTCtrlLiveview == null)
      {
        // The size must match the size passed to delete in the finally block below.
        FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)Module1.@new(1049088u);
        bool flag = false;
        FFTCtrlLiveview* ptr2;
        try
        {
          if(ptr != null)
          {
            ptr2 = Module1.jjb(ptr);
            flag = true;
          }
          else
          {
            ptr2 = null;
            flag = true;
          }
        }
        finally
        {
          if(!flag)
          {
            Module1.delete((void*)ptr, 1049088u);
          }
        }
        // This is not locked, so concurrent first calls could each construct an instance.
        Module1.g_pFFTCtrlLiveview = ptr2;
      }
      return Module1.g_pFFTCtrlLiveview;
    }

    internal static void jjl(FFTCtrlLiveview* e, FFTCtrlHistogram* pFFTCtrlHistogram)
    {
      *(int*)((IntPtr)e + 1048720) = (int)pFFTCtrlHistogram;
    }

    internal static void jjm(FFTCtrlLiveview* e, FFTCtrlLiveviewNav* pLiveviewNavCtrl)
    {
      *(int*)((IntPtr)e + 1048724) = (int)pLiveviewNavCtrl;
    }

    internal static void jjn(FFTCtrlLiveview* e, FFTCtrlOverlaySetting* pOverlaySettingCtrl)
    {
      *(int*)((IntPtr)e + 1048732) = (int)pOverlaySettingCtrl;
    }

    internal static void jjo(FFTCtrlLiveview* e, FFTCtrlLiveViewSwitchAndZoom* pZoomControl)
    {
      *(int*)((IntPtr)e + 1048728) = (int)pZoomControl;
      // The pointer is stored before igu is run on the control.
      Module1.igu((FFTBase*)pZoomControl);
    }

    internal static void jjp(FFTCtrlLiveview* e, FFTCtrlFocusSetting* pFocusSettingCtrl)
    {
      *(int*)((IntPtr)e + 1048788) = (int)pFocusSettingCtrl;
    }

    internal static void jjq(FFTCtrlLiveview* e, FFTCtrlGuideline* pGuideLine)
    {
      *(int*)((IntPtr)e + 1048792) = (int)pGuideLine;
    }

    internal static void jjr(FFTCtrlLiveview* e, FFTCtrlWhiteBlackWarn* pWhiteBlackWarn)
    {
      *(int*)((IntPtr)e + 1048796) = (int)pWhiteBlackWarn;
    }

    internal static void jjs(FFTCtrlLiveview* e, FFTCtrlSequentialShooting* pFFTCtrlSequentialShooting)
    {
      *(int*)((IntPtr)e + 1048800) = (int)pFFTCtrlSequentialShooting;
    }

    internal static void jke(FFTCtrlLiveview* e, byte* pData)
    {
      if(pData != null)
      {
        Module1.llz((void*)pData);
      }
    }

    internal static void jkh(FFTCtrlLiveview* e, double width, double height)
    {
      *(double*)((IntPtr)e + 1048864) = width;
      *(double*)((IntPtr)e + 1048872) = height;
      // The size is stored first so that jki and jkr read the new values. jkr is called again with
      // the size saved at 1048928.
      Module1.jki(e, width, height);
      Module1.jkr(e, *(double*)((IntPtr)e + 1048928), *(double*)((IntPtr)e + 1048936));
    }

    internal static bool jkm(FFTCtrlLiveview* e, int lZoomVal)
    {
      // When hkj reports nonzero, the zoom is accepted with no magnification handling.
      uint num2 = (uint)hkj((CFFCamera*)*(int*)((IntPtr)e + 44));
      bool result;
      if(num2 != 0u)
      {
        result = true;
      }
      else
      {
        uint num3 = (uint)(*(int*)((IntPtr)e + 1048880));
        result = true;
        // This applies only when the current zoom is 100. The switch is made at 160 or above, or
        // at 130 or above when hlv reports nonzero. hrt(1) is paired with hrt(0) on every path
        // inside this block.
        if(num3 == 100u && (lZoomVal >= 160 || (hlv((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0 && lZoomVal >= 130)))
        {
          hrl((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 1);
          // If jmc fails, the magnification is torn down via jnn and hrn(0), and false is
          // returned.
          if(!Module1.jmc(e))
          {
            Module1.jnn(e);
            hrn((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
          else if(*((sbyte*)e + 1048804) == 0 && hrm((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0)
          {
            hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
          else
          {
            hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          }
        }
        else if(lZoomVal == 100)
        {
          Module1.jnn(e);
          hrn((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
        }
      }
      return result;
    }

    internal static bool jko(FFTCtrlLiveview* e, int lZoomVal)
    {
      uint num = (uint)hkj((CFFCamera*)*(int*)((IntPtr)e + 44));
      bool result;
      if(num != 0u)
      {
        result = true;
      }
      else
      {
        uint num2 = (uint)(*(int*)((IntPtr)e + 1048880));
        result = true;
        // Unlike jkm, this version has no 130 threshold.
        if(num2 == 100u && lZoomVal >= 160)
        {
          if(hrm((CFFCamera*)*(int*)((IntPtr)e + 44)) == 0)
          {
            hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          }
          else
          {
            hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
        }
        else if(lZoomVal == 100)
        {
          Module1.jnn(e);
          hrn((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
        }
      }
      return result;
    }

    internal static void jla(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048805) = 0;
      *((sbyte*)e + 1048804) = 0;
    }

    internal static int jln(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049044);
    }

    internal static void jlw(FFTCtrlLiveview* e)
    {
      hjv((CFFCamera*)(*(int*)((IntPtr)e + 44)), 105);
    }

    internal static void jlx(FFTCtrlLiveview* e)
    {
      hjv((CFFCamera*)(*(int*)((IntPtr)e + 44)), 106);
    }

    internal static void jma(FFTCtrlLiveview* e)
    {
      uint num = (uint)(*(int*)((IntPtr)e + 1048724));
      if(num != 0u)
      {
        jpr(num);
      }
    }

    internal static void jme(FFTCtrlLiveview* e, uint liveviewWidth, uint liveviewHeight)
    {
      int num;
      // Widths up to 320 map to 3, widths up to 640 map to 2, and wider ones map to 1. For
      // example, 800 maps to 1. jmf uses the same mapping.
      if(liveviewWidth <= 320u)
      {
        num = 3;
      }
      else
      {
        int num2 = 1;
        if(liveviewWidth <= 640u)
        {
          num2 = 2;
        }
        num = num2;
      }
      int num3 = num;
      int num4 = *(int*)((IntPtr)e + 1049016);
      // A stored 0 means the value has never been set, so the first call always sends it, even
      // when the new value matches.
      if((num3 != num4 || num4 == 0))
      {
        *(int*)((IntPtr)e + 1049016) = num3;
        uint num5 = (uint)hks((CFFCamera*)(*(int*)((IntPtr)e + 44)));
        // The value is pushed only when hks reports 1.
        if(num5 == 1u)
        {
          num5 = (uint)hra((CFFCamera*)(*(int*)((IntPtr)e + 44)), *(int*)((IntPtr)e + 1049016));
        }
      }
    }

    internal static int jmf(FFTCtrlLiveview* e, uint liveviewWidth, uint liveviewHeight)
    {
      int result;
      if(liveviewWidth <= 320u)
      {
        result = 3;
      }
      else
      {
        int num = 1;
        if(liveviewWidth <= 640u)
        {
          num = 2;
        }
        result = num;
      }
      return result;
    }

    internal static void jmk(FFTCtrlLiveview* e, float left, float top, float width, float height)
    {
      *(float*)((IntPtr)e + 1048824) = left;
      *(float*)((IntPtr)e + 1048828) = top;
      *(float*)((IntPtr)e + 1048832) = width;
      *(float*)((IntPtr)e + 1048836) = height;
    }

    internal static void jml(FFTCtrlLiveview* e, int allowMovePointX, int allowMovePointY)
    {
      *(int*)((IntPtr)e + 1049020) = allowMovePointX;
      *(int*)((IntPtr)e + 1049024) = allowMovePointY;
    }

    internal static int jmv(FFTCtrlLiveview* e)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 1048820);
      int num = (int)((uint)hqy((CFFCamera*)(*(int*)((IntPtr)e + 44)), (int*)ptr));
      // If the query fails, the cached zoom is reset to 1 before it is returned.
      if(num != 0)
      {
        *(int*)ptr = 1;
      }
      return *(int*)ptr;
    }

    internal static void jmw(FFTCtrlLiveview* e, int lImageZoom)
    {
      uint num = hqx((CFFCamera*)(*(int*)((IntPtr)e + 44)), lImageZoom, true, false, 10000);
      // The cache is updated only when the camera call returns 0.
      if(num == 0u)
      {
        *(int*)((IntPtr)e + 1048820) = lImageZoom;
      }
    }

    internal static void jnb(FFTCtrlLiveview* e)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 1048740);
      // The lock guards the handle at 1048736 so that it is released and cleared only once.
      Module1.EnterLock((BrilanixLRCriticalSection*)ptr);
      uint num = (uint)(*(int*)((IntPtr)e + 1048736));
      if(num != 0u)
      {
        hjl((CCameraData*)num);
        *(int*)((IntPtr)e + 1048736) = 0;
      }
      Module1.LeaveLock((BrilanixLRCriticalSection*)ptr);
    }

    /// <summary>
    /// Resets the live-view state to its defaults. The pair 4f, 3f is stored twice, and 32769 is
    /// written to two fields.
    /// </summary>
    internal static void jnm(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048804) = 0;
      *((sbyte*)e + 1048805) = 0;
      *((sbyte*)e + 1048806) = 0;
      *((sbyte*)e + 1048807) = 0;
      *((sbyte*)e + 1048808) = 0;
      *((sbyte*)e + 1048809) = 0;
      *((sbyte*)e + 1048810) = 0;
      *((sbyte*)e + 1048811) = 0;
      *((sbyte*)e + 1048812) = 0;
      *(int*)((IntPtr)e + 1048816) = 32769;
      *(float*)((IntPtr)e + 1048824) = 0f;
      *(float*)((IntPtr)e + 1048828) = 0f;
      *(float*)((IntPtr)e + 1048832) = 0f;
      *(float*)((IntPtr)e + 1048836) = 0f;
      *((sbyte*)e + 1048844) = 0;
      *((sbyte*)e + 1048845) = 0;
      *(int*)((IntPtr)e + 1048848) = 1;
      *(double*)((IntPtr)e + 1048864) = 0;
      *(double*)((IntPtr)e + 1048872) = 0;
      *(double*)((IntPtr)e + 1048896) = 0;
      *(double*)((IntPtr)e + 1048904) = 0;
      *(double*)((IntPtr)e + 1048912) = 0;
      *(double*)((IntPtr)e + 1048920) = 0;
      *(double*)((IntPtr)e + 1048928) = 0;
      *(double*)((IntPtr)e + 1048936) = 0;
      *(int*)((IntPtr)e + 1048944) = 0;
      *(int*)((IntPtr)e + 1048948) = 0;
      *(int*)((IntPtr)e + 1048952) = 0;
      *(int*)((IntPtr)e + 1048956) = 0;
      *(int*)((IntPtr)e + 1048960) = 0;
      *(int*)((IntPtr)e + 1048964) = 0;
      *(float*)((IntPtr)e + 1048968) = 4f;
      *(float*)((IntPtr)e + 1048972) = 3f;
      *(float*)((IntPtr)e + 1049028) = 4f;
      *(float*)((IntPtr)e + 1049032) = 3f;
      *(int*)((IntPtr)e + 1048976) = 0;
      *(int*)((IntPtr)e + 1048980) = 0;
      *(int*)((IntPtr)e + 1048984) = 32769;
      *(float*)((IntPtr)e + 1048988) = 0f;
      *(float*)((IntPtr)e + 1048992) = 0f;
      *(float*)((IntPtr)e + 1048996) = 0f;
      *(float*)((IntPtr)e + 1049000) = 0f;
      *(float*)((IntPtr)e + 1049004) = 0f;
      *(float*)((IntPtr)e + 1049008) = 0f;
      *(float*)((IntPtr)e + 1049012) = 0f;
      *(int*)((IntPtr)e + 1049016) = 0;
      *(int*)((IntPtr)e + 1048840) = 0;
      *(int*)((IntPtr)e + 1049020) = 0;
      *(int*)((IntPtr)e + 1049024) = 0;
    }

    internal static bool jnp(FFTCtrlLiveview* e, LiveViewDispClickOpeMode clickMode)
    {
      bool result = true;
      // 105 is sent before the mode is examined, so every click mode passes through it.
      hjv((CFFCamera*)(*(int*)((IntPtr)e + 44)), 105);
      if(clickMode != LiveViewDispClickOpeMode.LIVEVIEW_DISP_CLICK_OPE_MODE_LIVEVIEW_KIRINUKI)
      {
        hrt((CFFCamera*)*(int*)((IntPtr)e + 44), 1);
        // If jmp fails, the click mode is set to NONE and false is returned.
        if(!Module1.jmp(e, (int*)((IntPtr)e + 1049064)))
        {
          Module1.jnq(e, LiveViewDispClickOpeMode.LIVEVIEW_DISP_CLICK_OPE_MODE_NONE, true);
          result = false;
        }
      }
      else
      {
        hqv((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
      }
      return result;
    }

    internal static void joc(FFTCtrlLiveview* e, int width)
    {
      // Sizes are kept odd so that they have a centre pixel. For example, 640 becomes 641, and the
      // half-extent 641/2 = 320 then gives a range of -320..320.
      if(width % 2 == 0)
      {
        width++;
      }
      *(int*)((IntPtr)e + 1048852) = width;
    }

    internal static void jod(FFTCtrlLiveview* e, int height)
    {
      if(height % 2 == 0)
      {
        height++;
      }
      *(int*)((IntPtr)e + 1048856) = height;
    }

    /// <summary>
    /// A negative or zero stored width reads as 0.
    /// </summary>
    internal static int joe(FFTCtrlLiveview* e)
    {
      int num = *(int*)((IntPtr)e + 1048852);
      int result;
      if(num > 0)
      {
        result = num;
      }
      else
      {
        result = 0;
      }
      return result;
    }

    internal static int jof(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048852) / 2;
    }

    internal static int jog(FFTCtrlLiveview* e)
    {
      // Dividing by -2 gives the negative half-extent, which C# truncates toward zero: 641 gives
      // -320.
      return *(int*)((IntPtr)e + 1048852) / -2;
    }

    internal static int joh(FFTCtrlLiveview* e)
    {
      int num = *(int*)((IntPtr)e + 1048856);
      int result;
      if(num > 0)
      {
        result = num;
      }
      else
      {
        result = 0;
      }
      return result;
    }

    internal static int joi(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048856) / 2;
    }

    internal static int joj(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048856) / -2;
    }

    internal static int jok(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049020);
    }

    internal static int jol(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049024);
    }

    internal static byte* jos(FFTCtrlLiveviewNav* e)
    {
      // Every navigator accessor ignores e and works on the shared live view.
      return (byte*)Module1.jja() + 140;
    }

    internal static int jot(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.jja() + 1048716);
    }

    internal static byte* jou(FFTCtrlLiveviewNav* e, int* pSize, int bCreateNew)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jkc(pt, pSize, bCreateNew);
    }

    internal static void jov(FFTCtrlLiveviewNav* e, byte* pData)
    {
      Module1.jke(Module1.jja(), pData);
    }

    internal static int jow(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jkf(pt);
    }

    internal static int jox(FFTCtrlLiveviewNav* e)
    {
      return Module1.jln(Module1.jja());
    }

    internal static int joy(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.jja() + 1048944);
    }

    internal static int joz(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.jja() + 1048948);
    }

    internal static int jpa(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jlp(pt);
    }

    internal static int jpb(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jlq(pt);
    }

    internal static int jpc(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.jja() + 1048880);
    }

    internal static bool jpd(FFTCtrlLiveviewNav* e)
    {
      return *((sbyte*)Module1.jja() + 1048804) != 0;
    }

    internal static int jpf(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jkd(pt);
    }

    internal static void jpg(FFTCtrlLiveviewNav* e)
    {
      // jpg and jph must be called in pairs around the use of the shared data.
      Module1.EnterLock((BrilanixLRCriticalSection*)((IntPtr)Module1.jja() + 116));
    }

    internal static void jph(FFTCtrlLiveviewNav* e)
    {
      Module1.LeaveLock((BrilanixLRCriticalSection*)((IntPtr)Module1.jja() + 116));
    }

    internal static int jpi(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jks(pt);
    }

    internal static int jpj(FFTCtrlLiveviewNav* e, int pos)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jkt(pt, pos);
    }

    internal static int jpk(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.jja();
      return Module1.jku(pt);
    }
  }
