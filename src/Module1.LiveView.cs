using System;
using System.Windows.Forms;
using FFTCamera.DeviceFunctions;

internal unsafe partial class Module1
{
    internal static void ConstructInt(std.qv* e, int* _Ptr, int* g)
    {
      if(_Ptr != null)
      {
        *_Ptr = *g;
      }
    }

    /// <summary>
    /// Makes the guideline over the program's camera, off, in colour 0, and attaches it to the live
    /// view.
    /// </summary>
    internal static FFTCtrlGuideline* NewGuideline()
    {
      FFTCtrlGuideline* e = (FFTCtrlGuideline*)Module1.@new((uint)sizeof(FFTCtrlGuideline));
      Module1.InitControl((FFTBase*)e);
      Module1.LiveviewAttachGuideline(Module1.SharedLiveview(), e);
      return e;
    }

    /// <summary>
    /// The flag is stored before the shared live view is notified, so the notification sees the new
    /// state. The live view is created on first use.
    /// </summary>
    internal static void GuidelineShow(FFTCtrlGuideline* e)
    {
      *((sbyte*)e + 116) = 1;
      LiveviewShowGuideline(SharedLiveview());
    }

    internal static void GuidelineHide(FFTCtrlGuideline* e)
    {
      *((sbyte*)e + 116) = 0;
      LiveviewHideGuideline(SharedLiveview());
    }

    internal static void GuidelineSetColor(FFTCtrlGuideline* e, int gideColor)
    {
      *(int*)((IntPtr)e + 120) = gideColor;
      LiveviewGuidelineColorChanged(SharedLiveview());
    }

    internal static int GuidelineColor(FFTCtrlGuideline* e)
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

    internal static void GuidelineViewSetMoment(FFTCtrlGuidelineView* e, double momentX, double momentY)
    {
      *(double*)((IntPtr)e + 168) = momentX;
      *(double*)((IntPtr)e + 176) = momentY;
    }

    internal static void GuidelineViewSetOffset(FFTCtrlGuidelineView* e, double offsetX, double offsetY)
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

    /// <summary>
    /// Makes the histogram over the program's camera, empty, marking from 250 up in red and up to 5
    /// in blue, and attaches it to the live view, which fills it from each frame.
    /// </summary>
    internal static FFTCtrlHistogram* NewHistogram()
    {
      FFTCtrlHistogram* e = (FFTCtrlHistogram*)Module1.@new((uint)sizeof(FFTCtrlHistogram));
      Module1.InitControl((FFTBase*)e);
      Module1.HistogramClear(e);
      byte* highlight = stackalloc byte[3] { byte.MaxValue, 0, 0 };
      byte* shadow = stackalloc byte[3] { 0, 0, byte.MaxValue };
      Module1.HistogramSetHighlight(e, 250u, highlight);
      Module1.HistogramSetShadow(e, 5u, shadow);
      Module1.LiveviewAttachHistogram(Module1.SharedLiveview(), e);
      return e;
    }

    internal static void HistogramClear(FFTCtrlHistogram* e)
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
    internal static void HistogramResetHighlight(FFTCtrlHistogram* e)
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
    internal static void HistogramResetShadow(FFTCtrlHistogram* e)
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
    internal static void HistogramSetHighlight(FFTCtrlHistogram* e, uint iMin, byte* pAreaColor)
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
    internal static void HistogramSetShadow(FFTCtrlHistogram* e, uint iMax, byte* pAreaColor)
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

    internal static void HistogramReadPixel(FFTCtrlHistogram* e, byte* pHistogramImageData, uint lWidth, uint lHeight, uint lBytesPerRow, uint lPosX, uint lPosY, int iImageFormatType)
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

    // FFTCtrlImageInfomation, the image information: copyright 1, copyright 2 and the comment as
    // wide strings at 116, 140 and 164, which the body writes into each image.

    /// <summary>
    /// Makes the image information over the program's camera, with the body's texts.
    /// </summary>
    internal static FFTCtrlImageInfomation* NewImageInfomation()
    {
      FFTCtrlImageInfomation* e = (FFTCtrlImageInfomation*)@new((uint)sizeof(FFTCtrlImageInfomation));
      InitControl((FFTBase*)e);
      ImageInfomation_Clear(e);
      ImageInfomation_Read(e);
      return e;
    }

    /// <summary>
    /// Frees the three texts and the control.
    /// </summary>
    internal static void ImageInfomation__Destructor(FFTBase* e)
    {
      for(int offset = 116; offset <= 164; offset += 24)
      {
        std.basic_string_wchar_t* text = (std.basic_string_wchar_t*)((IntPtr)e + offset);
        uint capacity = (uint)*(int*)((IntPtr)text + 20);
        if(capacity >= 8u)
        {
          DeallocateBytes((void*)*(int*)text, capacity + 1, 2u);
        }
      }
      DeleteControl(e);
    }

    private static readonly string[] imageInfomationTexts = { BodyProp.Copyright1, BodyProp.Copyright2, BodyProp.Comment };

    /// <summary>
    /// Text 0 (copyright 1), 1 (copyright 2) or 2 (the comment) of the control.
    /// </summary>
    internal static string ImageInfomation_GetText(FFTCtrlImageInfomation* e, int index)
    {
      std.basic_string_wchar_t* text = (std.basic_string_wchar_t*)((IntPtr)e + 116 + 24 * index);
      char* chars = *(int*)((IntPtr)text + 20) >= 8 ? (char*)*(int*)text : (char*)text;
      return new string(chars, 0, *(int*)((IntPtr)text + 16));
    }

    internal static void ImageInfomation_SetText(FFTCtrlImageInfomation* e, int index, string value)
    {
      fixed(char* chars = value ?? "")
      {
        AssignWideCString((std.basic_string_wchar_t*)((IntPtr)e + 116 + 24 * index), chars);
      }
    }

    /// <summary>
    /// Takes the body's copyright 1, copyright 2 and comment into the control. Returns 0, or 1
    /// without a body.
    /// </summary>
    internal static int ImageInfomation_Read(FFTCtrlImageInfomation* e)
    {
      CameraBody body = BodyOf((CFFCamera*)*(int*)((IntPtr)e + 44));
      if(body == null)
      {
        return 1;
      }
      for(int index = 0; index < 3; index++)
      {
        ImageInfomation_SetText(e, index, body.Text(imageInfomationTexts[index]));
      }
      return 0;
    }

    /// <summary>
    /// Sends the control's three texts to the body, which writes them into the next images, and
    /// tells the handler to update. Returns 0, else the body's error (1 no body, 2 a text it does
    /// not take; the texts before it are taken).
    /// </summary>
    internal static int UpdateDataFromGUI(FFTCtrlImageInfomation* e)
    {
      CameraBody body = BodyOf((CFFCamera*)*(int*)((IntPtr)e + 44));
      if(body == null)
      {
        return 1;
      }
      for(int index = 0; index < 3; index++)
      {
        int result = body.SetText(imageInfomationTexts[index], ImageInfomation_GetText(e, index));
        if(result != 0)
        {
          return result;
        }
      }
      NotifyControlChanged((FFTBase*)e);
      return 0;
    }

    internal static int ImageInfomation_DeviceChanged(FFTCtrlImageInfomation* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
      // The byte string at offset 512 of the device information is measured here. If it is empty,
      // the result is 0 and ControlDeviceChanged is never called.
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
        // When CameraHasFunction reports 1 and CameraSeries returns a nonzero value, the method returns 0 without calling
        // ControlDeviceChanged.
        int num2 = (int)CameraHasFunction((CFFCamera*)(*(int*)((IntPtr)e + 44)), 1);
        if(num2 == 1)
        {
          int num3 = (int)CameraSeries((CFFCamera*)*(int*)((IntPtr)e + 44));
          if(num3 != 0)
          {
            result = 0;
            return result;
          }
        }
        num2 = Module1.ControlDeviceChanged((FFTBase*)e, priorityMode, deviceInfo);
        result = num2;
      }
      return result;
    }

    internal static void ImageInfomation_Show(FFTCtrlImageInfomation* e, int bShow)
    {
      Module1.ShowControl((FFTBase*)e, bShow);
    }

    internal static void ImageInfomation_Update(FFTCtrlImageInfomation* e)
    {
      Module1.NotifyControlChanged((FFTBase*)e);
    }

    internal static void ImageInfomation_Reset(FFTCtrlImageInfomation* e)
    {
      Module1.ControlRefreshCamera((FFTBase*)e);
      Module1.ImageInfomation_Clear(e);
    }

    /// <summary>
    /// Empties the three texts of the image information (copyright 1 and 2, the comment), the
    /// wide strings at 116, 140 and 164.
    /// </summary>
    internal static void ImageInfomation_Clear(FFTCtrlImageInfomation* e)
    {
      char empty = '\0';
      for(int offset = 116; offset <= 164; offset += 24)
      {
        std.basic_string_wchar_t* text = (std.basic_string_wchar_t*)((IntPtr)e + offset);
        if(*(int*)((IntPtr)text + 20) < 7)
        {
          *(int*)((IntPtr)text + 20) = 7;
        }
        Module1.AssignWideCString(text, &empty);
      }
    }

    internal static void jea(FFTCtrlImageInfomation* e, std.set_string* pKeyMap)
    {
    }

    internal static bool ImageInfomation_Shown(FFTCtrlImageInfomation* e)
    {
      return *((sbyte*)e + 112) != 0;
    }

    // FFTCtrlImageQualitySettings, the image quality settings: the camera at 44, at 120 the pointer
    // to the select position of the monochrome colour chart, which lies at 128. The chart is 19 by
    // 19 steps of 15 pixels around its centre at (150, 150): warm to the right, magenta upwards.

    internal const int ChartCentre = 150;
    internal const int ChartStep = 15;
    internal const int ChartDot = 12;

    /// <summary>
    /// Makes the image quality settings over the program's camera, its chart position on the
    /// camera's monochrome tunes.
    /// </summary>
    internal static FFTCtrlImageQualitySettings* NewImageQualitySettings()
    {
      FFTCtrlImageQualitySettings* e = (FFTCtrlImageQualitySettings*)@new((uint)sizeof(FFTCtrlImageQualitySettings));
      InitControl((FFTBase*)e);
      *(int*)((IntPtr)e + 120) = (int)((IntPtr)e + 128);
      int lTuneWC = ControlGet(e, BodyProp.MonochromeWC);
      int lTuneRG = ControlGet(e, BodyProp.MonochromeMG);
      ImageQualitySetChartPosition(e, lTuneRG == -1 ? 0 : lTuneRG, lTuneWC == -1 ? 0 : lTuneWC);
      return e;
    }

    /// <summary>
    /// Sends the monochrome colour tunes (warm/cool, magenta/green) to the body. bUpdatePosition
    /// moves the chart's select position to them, bNotify tells the handler. Returns 0, or -1 when
    /// the body is not there or does not take them.
    /// </summary>
    internal static int ImageQualitySetMonochromeTunes(FFTCtrlImageQualitySettings* e, int lTuneWC, int lTuneRG, bool bUpdatePosition, bool bNotify)
    {
      int result = ControlSet(e, BodyProp.MonochromeWC, lTuneWC);
      if(result == 0)
      {
        result = ControlSet(e, BodyProp.MonochromeMG, lTuneRG);
      }
      if(result != 0)
      {
        return -1;
      }
      if(bUpdatePosition)
      {
        ImageQualitySetChartPosition(e, lTuneRG, lTuneWC);
      }
      if(bNotify)
      {
        NotifyControlChanged((FFTBase*)e);
      }
      return 0;
    }

    /// <summary>
    /// Places the chart's select position on the tunes: t and lTune take them, the dot is centred
    /// on their step of the chart (tunes are in tenths of a step).
    /// </summary>
    internal static void ImageQualitySetChartPosition(FFTCtrlImageQualitySettings* e, int lTuneRG, int lTuneWC)
    {
      ColorMonochromeSelectPosition* p = (ColorMonochromeSelectPosition*)*(int*)((IntPtr)e + 120);
      p->t = lTuneWC;
      p->lTune = lTuneRG;
      p->w = ChartCentre + lTuneWC * ChartStep / 10.0 - ChartDot / 2;
      p->y = ChartCentre - lTuneRG * ChartStep / 10.0 - ChartDot / 2;
      p->width = ChartDot;
      p->height = ChartDot;
    }

    internal static int ImageQualityDeviceChanged(FFTCtrlImageQualitySettings* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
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
          int num2 = Module1.ControlDeviceChanged((FFTBase*)e, priorityMode, deviceInfo);
          result2 = num2;
        }
        result = result2;
      }
      return result;
    }

    internal static int ImageQualityConnected(FFTCtrlImageQualitySettings* e)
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
        int num2 = IsCameraConnected((CFFCamera*)num);
        result = num2;
      }
      return result;
    }

    internal static int jex(FFTCtrlImageQualitySettings* e)
    {
      int num = CameraSeries((CFFCamera*)*(int*)((IntPtr)e + 44));
      int result;
      // A value is reported only while CameraSeries returns 3; otherwise the result is 0.
      if(num == 3)
      {
        result = IsCameraConnected((CFFCamera*)(*(int*)((IntPtr)e + 44)));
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
        int num2 = HasFineZoomSteps((CFFCamera*)((int)num));
        result = num2;
      }
      return result;
    }

    internal static bool ImageQualityShown(FFTCtrlImageQualitySettings* e)
    {
      return *((sbyte*)e + 112) != 0;
    }

    internal static bool jiu(CFFCamera* e)
    {
      return *(sbyte*)e != 0;
    }

    internal static FFTCtrlHistogram* LiveviewGetHistogram(FFTCtrlLiveview* e)
    {
      return (FFTCtrlHistogram*)(*(int*)((IntPtr)e + 1048720));
    }

    internal static FFTCtrlLiveviewNav* LiveviewGetNav(FFTCtrlLiveview* e)
    {
      return (FFTCtrlLiveviewNav*)(*(int*)((IntPtr)e + 1048724));
    }

    internal static FFTCtrlSequentialShooting* LiveviewGetSequentialShooting(FFTCtrlLiveview* e)
    {
      return (FFTCtrlSequentialShooting*)(*(int*)((IntPtr)e + 1048800));
    }

    internal static bool LiveviewFocusChecking(FFTCtrlLiveview* e)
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
    internal static FFTCtrlLiveview* SharedLiveview()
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
            ptr2 = Module1.InitLiveview(ptr);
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

    internal static FFTCtrlLiveview* g_pFFTCtrlLiveview;

    private static int liveViewGeneration;

    /// <summary>
    /// Builds the shared live view: the camera of the program, the frame lock at 116 and the lock at
    /// 1048740 of the held frame data, no attached controls, the state defaults of LiveviewResetState and zoom 100.
    /// </summary>
    internal static FFTCtrlLiveview* InitLiveview(FFTCtrlLiveview* e)
    {
      Module1.InitControl((FFTBase*)e);
      Module1.InitLock((BrilanixLRCriticalSection*)((IntPtr)e + 116));
      *(int*)((IntPtr)e + 1048716) = 0;
      *(int*)((IntPtr)e + 1048720) = 0;
      *(int*)((IntPtr)e + 1048724) = 0;
      *(int*)((IntPtr)e + 1048728) = 0;
      *(int*)((IntPtr)e + 1048732) = 0;
      *(int*)((IntPtr)e + 1048736) = 0;
      Module1.InitLock((BrilanixLRCriticalSection*)((IntPtr)e + 1048740));
      *(int*)((IntPtr)e + 1048764) = 0;
      *(int*)((IntPtr)e + 1048768) = 0;
      *(int*)((IntPtr)e + 1048772) = 0;
      *(int*)((IntPtr)e + 1048776) = 0;
      *(int*)((IntPtr)e + 1048788) = 0;
      *(int*)((IntPtr)e + 1048792) = 0;
      *(int*)((IntPtr)e + 1048796) = 0;
      *(int*)((IntPtr)e + 1048800) = 0;
      Module1.LiveviewResetState(e);
      *(int*)((IntPtr)e + 1048880) = 100;
      *(int*)((IntPtr)e + 1049044) = 0;
      *(int*)((IntPtr)e + 1049064) = 0;
      *((sbyte*)e + 1049072) = 0;
      return e;
    }

    /// <summary>
    /// Starts the live view: a background thread takes the body's frames until it is stopped.
    /// Returns 0 when it runs (also when it already ran), 1 without a connected body. With bResume 0
    /// the zoom is set back to 100 and the last frame is dropped.
    /// </summary>
    internal static int LiveviewStart(FFTCtrlLiveview* e, int bResume)
    {
      // The live view works on the program's camera as it is when the view starts.
      Module1.ControlRefreshCamera((FFTBase*)e);
      if(IsCameraConnected((CFFCamera*)*(int*)((IntPtr)e + 44)) != 1)
      {
        return 1;
      }
      if(*(int*)((IntPtr)e + 1048764) == 1)
      {
        return 0;
      }
      if(bResume == 0)
      {
        Module1.LiveviewSetZoom(e, 100, true, true, false);
        Module1.EnterLock((BrilanixLRCriticalSection*)((IntPtr)e + 116));
        *(int*)((IntPtr)e + 1048716) = 0;
        *(int*)((IntPtr)e + 1048960) = 0;
        Module1.LeaveLock((BrilanixLRCriticalSection*)((IntPtr)e + 116));
      }
      *(int*)((IntPtr)e + 1048764) = 1;
      int generation = System.Threading.Interlocked.Increment(ref Module1.liveViewGeneration);
      IntPtr param = (IntPtr)e;
      System.Threading.Thread thread = new System.Threading.Thread(() => Module1.LiveView_ThreadExec((FFTCtrlLiveview*)param, generation));
      thread.IsBackground = true;
      thread.Start();
      Module1.LiveView_SendEvent(e, 1002, 1, true);
      return 0;
    }

    /// <summary>
    /// The frame loop of a started live view: about every 100 ms the body's next frame (a JPEG) is
    /// kept in the held frame data at 1048736 (its buffer, of the capacity at 8, is kept from frame
    /// to frame, and its counter numbers the frames) and copied into the buffer at 140 with its
    /// pixel size at 1048944. An attached histogram gets the counts of luminance, red, green, blue
    /// and the three colours together, the peak of each at 10384, the pixel count at 10424, the
    /// mean of each at 10520, and the pixel under the focus point. The loop ends when its
    /// generation is over; a body that gives no frame stops the live view.
    /// </summary>
    private static uint LiveView_ThreadExec(FFTCtrlLiveview* e, int generation)
    {
      while(System.Threading.Volatile.Read(ref Module1.liveViewGeneration) == generation)
      {
        CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
        CameraBody body = camera != null ? CameraBody.Of(*(int*)((byte*)camera + 4192)) : null;
        byte[] frame = body != null ? body.LiveViewFrame() : null;
        if(frame == null)
        {
          if(System.Threading.Volatile.Read(ref Module1.liveViewGeneration) == generation)
          {
            Module1.LiveviewInterrupt(e, 1, 0, 0, 0);
            Module1.LiveView_SendEvent(e, 1004, 0, true);
          }
          break;
        }
        int length = frame.Length;
        int width = 0;
        int height = 0;
        FFTCtrlHistogram* histogram = Module1.LiveviewGetHistogram(e);
        try
        {
          using(System.IO.MemoryStream stream = new System.IO.MemoryStream(frame))
          using(System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(stream))
          {
            width = bitmap.Width;
            height = bitmap.Height;
            if(histogram != null)
            {
              System.Drawing.Imaging.BitmapData bits = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
              try
              {
                long[] counts = new long[1280];
                for(int y = 0; y < height; y++)
                {
                  byte* pixel = (byte*)bits.Scan0 + y * bits.Stride;
                  for(int x = 0; x < width; x++)
                  {
                    int blue = pixel[0];
                    int green = pixel[1];
                    int red = pixel[2];
                    counts[(green * 5866 + red * 2989 + blue * 1145) / 10000]++;
                    counts[256 + red]++;
                    counts[512 + green]++;
                    counts[768 + blue]++;
                    counts[1024 + red]++;
                    counts[1024 + green]++;
                    counts[1024 + blue]++;
                    pixel += 3;
                  }
                }
                Module1.HistogramClear(histogram);
                long* table = (long*)((IntPtr)histogram + 120);
                for(int k = 0; k < 5; k++)
                {
                  long peak = 0L;
                  long sum = 0L;
                  long total = 0L;
                  for(int i = 0; i < 256; i++)
                  {
                    long count = counts[k * 256 + i];
                    table[k * 256 + i] = count;
                    if(count > peak)
                    {
                      peak = count;
                    }
                    sum += count * i;
                    total += count;
                  }
                  *(long*)((IntPtr)histogram + 10384 + k * 8) = peak;
                  *(double*)((IntPtr)histogram + 10520 + k * 8) = total != 0L ? (double)sum / total : 0;
                }
                *(long*)((IntPtr)histogram + 10424) = (long)width * height;
                int rangeX = Module1.LiveviewFocusRangeWidth(e);
                int rangeY = Module1.LiveviewFocusRangeHeight(e);
                int posX = rangeX > 0 ? (int)((long)(*(int*)((IntPtr)e + 1048976) + rangeX / 2) * width / rangeX) : width / 2;
                int posY = rangeY > 0 ? (int)((long)(*(int*)((IntPtr)e + 1048980) + rangeY / 2) * height / rangeY) : height / 2;
                posX = Math.Max(0, Math.Min(width - 1, posX));
                posY = Math.Max(0, Math.Min(height - 1, posY));
                Module1.HistogramReadPixel(histogram, (byte*)bits.Scan0, (uint)width, (uint)height, (uint)bits.Stride, (uint)posX, (uint)posY, 4);
              }
              finally
              {
                bitmap.UnlockBits(bits);
              }
            }
          }
        }
        catch(ArgumentException)
        {
          width = 0;
          height = 0;
        }
        int frameNumber = 0;
        Module1.EnterLock((BrilanixLRCriticalSection*)((IntPtr)e + 1048740));
        if(System.Threading.Volatile.Read(ref Module1.liveViewGeneration) == generation)
        {
          CCameraData* data = (CCameraData*)*(int*)((IntPtr)e + 1048736);
          if(data == null)
          {
            data = (CCameraData*)Module1.@new((uint)sizeof(CCameraData));
            Module1.InitLock((BrilanixLRCriticalSection*)((byte*)data + 24));
            *(int*)((IntPtr)e + 1048736) = (int)data;
          }
          if(*(int*)((byte*)data + 8) < length)
          {
            Module1.CameraDataFreeBuffer(data);
            uint capacity = ((uint)length + 65535u) & ~65535u;
            *(int*)data = (int)Module1.NewArray(capacity);
            *(int*)((byte*)data + 8) = (int)capacity;
          }
          fixed(byte* src = frame)
          {
            Module1.memmove((void*)*(int*)data, src, (uint)length);
          }
          *(int*)((byte*)data + 4) = length;
          frameNumber = Module1.CameraDataNextFrameNumber(data);
        }
        Module1.LeaveLock((BrilanixLRCriticalSection*)((IntPtr)e + 1048740));
        bool stored = false;
        Module1.EnterLock((BrilanixLRCriticalSection*)((IntPtr)e + 116));
        if(System.Threading.Volatile.Read(ref Module1.liveViewGeneration) == generation && length <= 1048576)
        {
          fixed(byte* src = frame)
          {
            Module1.memmove((byte*)e + 140, src, (uint)length);
          }
          *(int*)((IntPtr)e + 1048716) = length;
          *(int*)((IntPtr)e + 1048944) = width;
          *(int*)((IntPtr)e + 1048948) = height;
          *(int*)((IntPtr)e + 1048960) = frameNumber;
          stored = true;
        }
        Module1.LeaveLock((BrilanixLRCriticalSection*)((IntPtr)e + 116));
        if(stored)
        {
          if(histogram != null && width > 0)
          {
            Module1.NotifyControlChanged((FFTBase*)histogram);
          }
          Module1.LiveView_SendEvent(e, 1001, frameNumber, true);
        }
        System.Threading.Thread.Sleep(100);
      }
      return 0;
    }

    /// <summary>
    /// Tells the live view's handler of an event and, with bAttached, the attached navigator and
    /// zoom control too. The events: 1001 a new frame is in the buffer (lParam1 its number), 1002
    /// started, 1003 stopped (lParam1 the reason), 1004 the body is gone, 1006 the focus point
    /// moved, 1007 the zoom changed (lParam1 the zoom), 1008 an assist display changed (lParam1 the
    /// kind), 1009 the zoomed area moved, 1010 the click mode changed (lParam1 the mode), 1011 the
    /// magnified focus check went on (lParam1 1) or off (0).
    /// </summary>
    private static void LiveView_SendEvent(FFTCtrlLiveview* e, int eventType, int lParam1, bool bAttached)
    {
      Module1.SendControlEvent((FFTBase*)e, eventType, lParam1, null);
      if(bAttached)
      {
        uint nav = (uint)(*(int*)((IntPtr)e + 1048724));
        if(nav != 0u)
        {
          Module1.SendControlEvent((FFTBase*)nav, eventType, lParam1, null);
        }
        uint zoomControl = (uint)(*(int*)((IntPtr)e + 1048728));
        if(zoomControl != 0u)
        {
          Module1.SendControlEvent((FFTBase*)zoomControl, eventType, lParam1, null);
        }
      }
    }

    /// <summary>
    /// Interrupts the live view: with bStop the frame thread ends, the zoom goes back to 100 and the
    /// held frame data is released; with bSendEvent the controls are told (1003, lReason); with
    /// bRestart it is started again, keeping its last frame.
    /// </summary>
    internal static void LiveviewInterrupt(FFTCtrlLiveview* e, int bStop, int bSendEvent, int lReason, int bRestart)
    {
      if(bStop != 0 && *(int*)((IntPtr)e + 1048764) == 1)
      {
        *(int*)((IntPtr)e + 1048764) = 0;
        System.Threading.Interlocked.Increment(ref Module1.liveViewGeneration);
        Module1.LiveviewSetZoom(e, 100, true, true, bSendEvent != 0);
        Module1.LiveviewReleaseFrameData(e);
      }
      if(bSendEvent != 0)
      {
        Module1.LiveView_SendEvent(e, 1003, lReason, true);
      }
      if(bRestart != 0)
      {
        Module1.LiveviewStart(e, 1);
      }
    }

    /// <summary>
    /// 1 while a frame is in the buffer, so that the image's place in a frame can be worked out.
    /// </summary>
    internal static int LiveviewHasFrame(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048716) > 0 ? 1 : 0;
    }

    internal static void LiveviewAttachHistogram(FFTCtrlLiveview* e, FFTCtrlHistogram* pFFTCtrlHistogram)
    {
      *(int*)((IntPtr)e + 1048720) = (int)pFFTCtrlHistogram;
    }

    internal static void LiveviewAttachNav(FFTCtrlLiveview* e, FFTCtrlLiveviewNav* pLiveviewNavCtrl)
    {
      *(int*)((IntPtr)e + 1048724) = (int)pLiveviewNavCtrl;
    }

    internal static void LiveviewAttachOverlaySetting(FFTCtrlLiveview* e, FFTCtrlOverlaySetting* pOverlaySettingCtrl)
    {
      *(int*)((IntPtr)e + 1048732) = (int)pOverlaySettingCtrl;
    }

    internal static void LiveviewAttachZoomControl(FFTCtrlLiveview* e, FFTCtrlLiveViewSwitchAndZoom* pZoomControl)
    {
      *(int*)((IntPtr)e + 1048728) = (int)pZoomControl;
      // The pointer is stored before InitControl is run on the control.
      Module1.InitControl((FFTBase*)pZoomControl);
    }

    internal static void LiveviewAttachFocusSetting(FFTCtrlLiveview* e, FFTCtrlFocusSetting* pFocusSettingCtrl)
    {
      *(int*)((IntPtr)e + 1048788) = (int)pFocusSettingCtrl;
    }

    internal static void LiveviewAttachGuideline(FFTCtrlLiveview* e, FFTCtrlGuideline* pGuideLine)
    {
      *(int*)((IntPtr)e + 1048792) = (int)pGuideLine;
    }

    internal static void LiveviewAttachWhiteBlackWarn(FFTCtrlLiveview* e, FFTCtrlWhiteBlackWarn* pWhiteBlackWarn)
    {
      *(int*)((IntPtr)e + 1048796) = (int)pWhiteBlackWarn;
    }

    internal static void LiveviewAttachSequentialShooting(FFTCtrlLiveview* e, FFTCtrlSequentialShooting* pFFTCtrlSequentialShooting)
    {
      *(int*)((IntPtr)e + 1048800) = (int)pFFTCtrlSequentialShooting;
    }

    /// <summary>
    /// The overlay image's path changed: the flag at 1048808 tells whether one is set.
    /// </summary>
    internal static void LiveviewOverlayChanged(FFTCtrlLiveview* e)
    {
      uint overlay = (uint)(*(int*)((IntPtr)e + 1048732));
      *((sbyte*)e + 1048808) = (sbyte)((overlay != 0u && *((sbyte*)overlay + 116) != 0) ? 1 : 0);
      Module1.LiveView_SendEvent(e, 1008, 4, false);
    }

    internal static void LiveviewShowGrid(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048809) = 1;
      Module1.LiveView_SendEvent(e, 1008, 5, false);
    }

    internal static void LiveviewHideGrid(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048809) = 0;
      Module1.LiveView_SendEvent(e, 1008, 5, false);
    }

    internal static void LiveviewGridCountChanged(FFTCtrlLiveview* e)
    {
      Module1.LiveView_SendEvent(e, 1008, 7, false);
    }

    /// <summary>
    /// With bCreateNew, a copy of the latest frame that the caller frees with LiveviewFreeFrame (null when there is
    /// none); its block is rounded up to 4 KB so that freed blocks are used again. Without it, the
    /// shared buffer itself, to be read under LiveviewNavEnterLock/LiveviewNavLeaveLock and never freed. *pSize gets the frame's size.
    /// </summary>
    internal static byte* LiveviewGetFrame(FFTCtrlLiveview* e, int* pSize, int bCreateNew)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 116);
      Module1.EnterLock((BrilanixLRCriticalSection*)ptr);
      int size = *(int*)((IntPtr)e + 1048716);
      byte* result;
      if(bCreateNew == 0)
      {
        result = (byte*)e + 140;
      }
      else if(size <= 0)
      {
        result = null;
      }
      else
      {
        result = (byte*)Module1.NewArray(((uint)size + 4095u) & ~4095u);
        Module1.memmove((void*)result, (void*)((byte*)e + 140), (uint)size);
      }
      if(pSize != null)
      {
        *pSize = size;
      }
      Module1.LeaveLock((BrilanixLRCriticalSection*)ptr);
      return result;
    }

    /// <summary>
    /// The number of the latest frame, counting from 1 after a start; 0 before the first.
    /// </summary>
    internal static int LiveviewFrameNumber(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048960);
    }
    internal static void LiveviewFreeFrame(FFTCtrlLiveview* e, byte* pData)
    {
      if(pData != null)
      {
        Module1.DeleteArray((void*)pData);
      }
    }

    internal static int LiveviewFrameSize(FFTCtrlLiveview* e)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 116);
      Module1.EnterLock((BrilanixLRCriticalSection*)ptr);
      int size = *(int*)((IntPtr)e + 1048716);
      Module1.LeaveLock((BrilanixLRCriticalSection*)ptr);
      return size;
    }

    internal static void LiveviewSetSize(FFTCtrlLiveview* e, double width, double height)
    {
      *(double*)((IntPtr)e + 1048864) = width;
      *(double*)((IntPtr)e + 1048872) = height;
      // The size is stored first so that LiveviewSetHostFrameSize and LiveviewPlaceZoomArea read the new values. LiveviewPlaceZoomArea is called again with
      // the size saved at 1048928.
      Module1.LiveviewSetHostFrameSize(e, width, height);
      Module1.LiveviewPlaceZoomArea(e, *(double*)((IntPtr)e + 1048928), *(double*)((IntPtr)e + 1048936));
    }

    /// <summary>
    /// Lays the image out in a display of width x height: the display size at 1048768, the fitted
    /// image's left, top, width and height at 1048896..1048920, and the frame size that suits the
    /// width is asked of the body (LiveviewSetFrameSizeMode).
    /// </summary>
    internal static void LiveviewSetHostFrameSize(FFTCtrlLiveview* e, double width, double height)
    {
      *(int*)((IntPtr)e + 1048768) = (int)width;
      *(int*)((IntPtr)e + 1048772) = (int)height;
      double imageWidth;
      double imageHeight;
      if(!Module1.LiveviewFitImage(e, width, height, &imageWidth, &imageHeight))
      {
        imageWidth = 0;
        imageHeight = 0;
      }
      *(double*)((IntPtr)e + 1048896) = (width - imageWidth) * 0.5;
      *(double*)((IntPtr)e + 1048904) = (height - imageHeight) * 0.5;
      *(double*)((IntPtr)e + 1048912) = imageWidth;
      *(double*)((IntPtr)e + 1048920) = imageHeight;
      if(width >= 1.0)
      {
        Module1.LiveviewSetFrameSizeMode(e, (uint)width, (uint)height);
      }
    }

    internal static int LiveviewRunning(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048764);
    }

    /// <summary>
    /// Sets the zoom (100 = none; lower values read as 100). With bApply a change goes through LiveviewSwitchFocusCheck,
    /// which switches the body's magnified focus check, and a refused zoom leaves the old one; while
    /// the focus check is on, the body magnifies by 1, 2, 4 or 8 and the rest is done on the image.
    /// The zoomed area keeps its centre. With bUpdateNav the navigator takes the zoom; with
    /// bSendEvent a change is told (1007).
    /// </summary>
    internal static void LiveviewSetZoom(FFTCtrlLiveview* e, int lZoomVal, bool bApply, bool bUpdateNav, bool bSendEvent)
    {
      if(lZoomVal < 100)
      {
        lZoomVal = 100;
      }
      int oldZoom = *(int*)((IntPtr)e + 1048880);
      if(oldZoom < 100)
      {
        oldZoom = 100;
      }
      if(bApply && lZoomVal != oldZoom)
      {
        if(!Module1.LiveviewSwitchFocusCheck(e, lZoomVal))
        {
          lZoomVal = oldZoom;
        }
        else
        {
          int bodyZoom = 1;
          if(*((sbyte*)e + 1048804) != 0)
          {
            int factor = lZoomVal / 100;
            bodyZoom = factor >= 8 ? 8 : (factor >= 4 ? 4 : (factor >= 2 ? 2 : 1));
          }
          CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
          if(IsCameraConnected(camera) == 1 && CameraMovieMode(camera) == 0 && *(int*)((IntPtr)e + 1048820) != bodyZoom)
          {
            Module1.LiveviewSetBodyZoom(e, bodyZoom);
          }
        }
      }
      double oldSpan = 100.0 / oldZoom;
      double newSpan = 100.0 / lZoomVal;
      double rateY = *(double*)((IntPtr)e + 1048928) + (oldSpan - newSpan) * 0.5;
      double rateX = *(double*)((IntPtr)e + 1048936) + (oldSpan - newSpan) * 0.5;
      *(int*)((IntPtr)e + 1048880) = lZoomVal;
      Module1.LiveviewPlaceZoomArea(e, rateY, rateX);
      uint nav = (uint)(*(int*)((IntPtr)e + 1048724));
      if(bUpdateNav && nav != 0u)
      {
        Module1.LiveviewNavTakeZoom((FFTCtrlLiveviewNav*)nav, lZoomVal);
      }
      if(bSendEvent && lZoomVal != oldZoom)
      {
        Module1.LiveView_SendEvent(e, 1007, lZoomVal, true);
      }
    }

    /// <summary>
    /// The zoom that the navigator sets; the navigator takes it back with bUpdateNav.
    /// </summary>
    internal static void LiveviewSetZoomByNav(FFTCtrlLiveview* e, int lZoomVal, bool bSendEvent, bool bUpdateNav)
    {
      Module1.LiveviewSetZoom(e, lZoomVal, true, bUpdateNav, bSendEvent);
    }

    internal static bool LiveviewSwitchFocusCheck(FFTCtrlLiveview* e, int lZoomVal)
    {
      // When CameraMovieMode reports nonzero, the zoom is accepted with no magnification handling.
      uint num2 = (uint)CameraMovieMode((CFFCamera*)*(int*)((IntPtr)e + 44));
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
        // at 130 or above when HasFineZoomSteps reports nonzero. SetCameraBusyStatus(1) is paired with SetCameraBusyStatus(0) on every path
        // inside this block.
        if(num3 == 100u && (lZoomVal >= 160 || (HasFineZoomSteps((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0 && lZoomVal >= 130)))
        {
          ShowFocusFrame((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 1);
          // If LiveviewBeginFocusCheck fails, the magnification is torn down via LiveviewEndFocusCheck and SetFocusCheck(0), and false is
          // returned.
          if(!Module1.LiveviewBeginFocusCheck(e))
          {
            Module1.LiveviewEndFocusCheck(e);
            SetFocusCheck((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
          else if(*((sbyte*)e + 1048804) == 0 && IsFocusCheckOff((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0)
          {
            SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
          else
          {
            SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          }
        }
        else if(lZoomVal == 100)
        {
          Module1.LiveviewEndFocusCheck(e);
          SetFocusCheck((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
        }
      }
      return result;
    }

    internal static bool jko(FFTCtrlLiveview* e, int lZoomVal)
    {
      uint num = (uint)CameraMovieMode((CFFCamera*)*(int*)((IntPtr)e + 44));
      bool result;
      if(num != 0u)
      {
        result = true;
      }
      else
      {
        uint num2 = (uint)(*(int*)((IntPtr)e + 1048880));
        result = true;
        // Unlike LiveviewSwitchFocusCheck, this version has no 130 threshold.
        if(num2 == 100u && lZoomVal >= 160)
        {
          if(IsFocusCheckOff((CFFCamera*)*(int*)((IntPtr)e + 44)) == 0)
          {
            SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
          }
          else
          {
            SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
            result = false;
          }
        }
        else if(lZoomVal == 100)
        {
          Module1.LiveviewEndFocusCheck(e);
          SetFocusCheck((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
        }
      }
      return result;
    }

    internal static void LiveviewApplyZoom(FFTCtrlLiveview* e, int lZoomVal, bool bUpdateNav, bool bSendEvent)
    {
      Module1.LiveviewSetZoom(e, lZoomVal, true, bUpdateNav, bSendEvent);
    }

    /// <summary>
    /// Places the zoomed area: its top and left as fractions of the image, kept inside the image
    /// (0 .. 1 - 100/zoom) at 1048928 (top) and 1048936 (left).
    /// </summary>
    internal static void LiveviewPlaceZoomArea(FFTCtrlLiveview* e, double rateY, double rateX)
    {
      int zoom = *(int*)((IntPtr)e + 1048880);
      double maxRate = zoom > 100 ? 1.0 - 100.0 / zoom : 0;
      if(!(rateY > 0))
      {
        rateY = 0;
      }
      else if(rateY > maxRate)
      {
        rateY = maxRate;
      }
      if(!(rateX > 0))
      {
        rateX = 0;
      }
      else if(rateX > maxRate)
      {
        rateX = maxRate;
      }
      *(double*)((IntPtr)e + 1048928) = rateY;
      *(double*)((IntPtr)e + 1048936) = rateX;
      Module1.LiveView_SendEvent(e, 1009, 0, false);
    }

    /// <summary>
    /// The zooms of the zoom slider's positions 1..6; a model that magnifies finely starts at 130.
    /// </summary>
    private static readonly int[] liveViewZoomSteps = { 100, 160, 200, 300, 400, 800 };

    private static readonly int[] liveViewZoomStepsFine = { 100, 130, 200, 300, 400, 800 };

    internal static int LiveviewZoomStepCount(FFTCtrlLiveview* e)
    {
      return Module1.liveViewZoomSteps.Length;
    }

    /// <summary>
    /// Applies the zoom of a slider position and returns the zoom in effect afterwards.
    /// </summary>
    internal static int LiveviewSetZoomStep(FFTCtrlLiveview* e, int pos)
    {
      int[] steps = HasFineZoomSteps((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0 ? Module1.liveViewZoomStepsFine : Module1.liveViewZoomSteps;
      pos = Math.Max(1, Math.Min(steps.Length, pos));
      Module1.LiveviewSetZoom(e, steps[pos - 1], true, false, true);
      return *(int*)((IntPtr)e + 1048880);
    }

    /// <summary>
    /// The slider position of the current zoom: the highest step not above it.
    /// </summary>
    internal static int LiveviewZoomStep(FFTCtrlLiveview* e)
    {
      int[] steps = HasFineZoomSteps((CFFCamera*)*(int*)((IntPtr)e + 44)) != 0 ? Module1.liveViewZoomStepsFine : Module1.liveViewZoomSteps;
      int zoom = *(int*)((IntPtr)e + 1048880);
      int pos = 1;
      for(int i = 1; i < steps.Length; i++)
      {
        if(steps[i] <= zoom)
        {
          pos = i + 1;
        }
      }
      return pos;
    }

    internal static void LiveviewShowCenterMark(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048810) = 1;
      Module1.LiveView_SendEvent(e, 1008, 6, false);
    }

    internal static void LiveviewHideCenterMark(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048810) = 0;
      Module1.LiveView_SendEvent(e, 1008, 6, false);
    }

    internal static void jla(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048805) = 0;
      *((sbyte*)e + 1048804) = 0;
    }

    /// <summary>
    /// The assist displays keep their state in flags: guideline 1048806, white/black warning
    /// 1048807, overlay image 1048808, grid 1048809, centre mark 1048810. A change is told with 1008
    /// and its kind: 1 guideline, 2 guideline colour, 3 white/black warning, 4 overlay image, 5 grid,
    /// 6 centre mark, 7 grid counts.
    /// </summary>
    internal static void LiveviewShowGuideline(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048806) = 1;
      Module1.LiveView_SendEvent(e, 1008, 1, false);
    }

    internal static void LiveviewHideGuideline(FFTCtrlLiveview* e)
    {
      *((sbyte*)e + 1048806) = 0;
      Module1.LiveView_SendEvent(e, 1008, 1, false);
    }

    internal static void LiveviewGuidelineColorChanged(FFTCtrlLiveview* e)
    {
      Module1.LiveView_SendEvent(e, 1008, 2, false);
    }

    internal static void LiveviewShowWhiteBlackWarn(FFTController* e)
    {
      *((sbyte*)e + 1048807) = 1;
      Module1.LiveView_SendEvent((FFTCtrlLiveview*)e, 1008, 3, false);
    }

    internal static void LiveviewHideWhiteBlackWarn(FFTController* e)
    {
      *((sbyte*)e + 1048807) = 0;
      Module1.LiveView_SendEvent((FFTCtrlLiveview*)e, 1008, 3, false);
    }

    /// <summary>
    /// Stops the live view and tells the controls (1003). A live view that the switch module did not
    /// start (bStartedBySwitchModule false) is left running.
    /// </summary>
    internal static void LiveviewStopIfStarted(FFTCtrlLiveview* e, bool bStartedBySwitchModule)
    {
      if(*(int*)((IntPtr)e + 1048764) == 1 && bStartedBySwitchModule)
      {
        Module1.LiveviewInterrupt(e, 1, 1, 0, 0);
      }
    }

    /// <summary>
    /// Tells the controls the live view's state: stopped (1003) or running (1002), with lStatus.
    /// </summary>
    internal static void LiveviewSendState(FFTCtrlLiveview* e, int lStatus, bool bStopped)
    {
      Module1.LiveView_SendEvent(e, bStopped ? 1003 : 1002, lStatus, true);
    }

    internal static int LiveviewRotation(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049044);
    }

    internal static int LiveviewFocusPointX(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048976);
    }

    internal static int LiveviewFocusPointY(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048980);
    }

    /// <summary>
    /// Moves the focus point (1048976, 1048980) by x, y, or to x, y with bAbsolute. Each coordinate
    /// stays within the allowed movement (LiveviewSetAllowedMove) or, when none is set, the half extent (LiveviewSetFocusRangeWidth/LiveviewSetFocusRangeHeight).
    /// </summary>
    internal static void LiveviewMoveFocusPoint(FFTCtrlLiveview* e, int x, int y, bool bAbsolute, bool bSendEvent)
    {
      int newX = bAbsolute ? x : *(int*)((IntPtr)e + 1048976) + x;
      int newY = bAbsolute ? y : *(int*)((IntPtr)e + 1048980) + y;
      int limitX = Module1.LiveviewAllowedMoveX(e) > 0 ? Module1.LiveviewAllowedMoveX(e) : Module1.LiveviewFocusRangeMaxX(e);
      int limitY = Module1.LiveviewAllowedMoveY(e) > 0 ? Module1.LiveviewAllowedMoveY(e) : Module1.LiveviewFocusRangeMaxY(e);
      if(limitX > 0)
      {
        newX = Math.Max(-limitX, Math.Min(limitX, newX));
      }
      if(limitY > 0)
      {
        newY = Math.Max(-limitY, Math.Min(limitY, newY));
      }
      *(int*)((IntPtr)e + 1048976) = newX;
      *(int*)((IntPtr)e + 1048980) = newY;
      if(bSendEvent)
      {
        Module1.LiveView_SendEvent(e, 1006, newX, false);
      }
    }

    internal static void LiveviewBeginCameraUse(FFTCtrlLiveview* e)
    {
      SendCameraCommand((CFFCamera*)(*(int*)((IntPtr)e + 44)), 105);
    }

    internal static void LiveviewEndCameraUse(FFTCtrlLiveview* e)
    {
      SendCameraCommand((CFFCamera*)(*(int*)((IntPtr)e + 44)), 106);
    }

    internal static void LiveviewUpdateNav(FFTCtrlLiveview* e)
    {
      uint num = (uint)(*(int*)((IntPtr)e + 1048724));
      if(num != 0u)
      {
        LiveviewNavUpdateFrame(num);
      }
    }

    /// <summary>
    /// Turns the body's magnified focus check on and records it at 1048804. True when it is on.
    /// </summary>
    internal static bool LiveviewBeginFocusCheck(FFTCtrlLiveview* e)
    {
      CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
      if(IsCameraConnected(camera) != 1)
      {
        return false;
      }
      if(*((sbyte*)e + 1048804) != 0)
      {
        return true;
      }
      if(SetFocusCheck(camera, 1) != 0)
      {
        return false;
      }
      *((sbyte*)e + 1048804) = 1;
      Module1.LiveView_SendEvent(e, 1011, 1, true);
      return true;
    }

    internal static void LiveviewSetFrameSizeMode(FFTCtrlLiveview* e, uint liveviewWidth, uint liveviewHeight)
    {
      int num;
      // Widths up to 320 map to 3, widths up to 640 map to 2, and wider ones map to 1. For
      // example, 800 maps to 1. LiveviewFrameSizeMode uses the same mapping.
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
        uint num5 = (uint)IsCameraConnected((CFFCamera*)(*(int*)((IntPtr)e + 44)));
        // The value is pushed only when IsCameraConnected reports 1.
        if(num5 == 1u)
        {
          num5 = (uint)SetLiveViewSize((CFFCamera*)(*(int*)((IntPtr)e + 44)), *(int*)((IntPtr)e + 1049016));
        }
      }
    }

    internal static int LiveviewFrameSizeMode(FFTCtrlLiveview* e, uint liveviewWidth, uint liveviewHeight)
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

    internal static void LiveviewSetAllowedMove(FFTCtrlLiveview* e, int allowMovePointX, int allowMovePointY)
    {
      *(int*)((IntPtr)e + 1049020) = allowMovePointX;
      *(int*)((IntPtr)e + 1049024) = allowMovePointY;
    }

    /// <summary>
    /// Reads the body's click operation into *pClickMode and ends the busy status. False without a
    /// body.
    /// </summary>
    internal static bool LiveviewReadClickMode(FFTCtrlLiveview* e, int* pClickMode)
    {
      CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
      CameraBody body = IsCameraConnected(camera) == 1 ? CameraBody.Of(*(int*)((byte*)camera + 4192)) : null;
      if(body != null)
      {
        *pClickMode = body.Get(BodyProp.ClickMode);
      }
      SetCameraBusyStatus(camera, 0);
      return body != null;
    }

    internal static int LiveviewReadBodyZoom(FFTCtrlLiveview* e)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 1048820);
      int num = (int)((uint)GetLiveViewZoom((CFFCamera*)(*(int*)((IntPtr)e + 44)), (int*)ptr));
      // If the query fails, the cached zoom is reset to 1 before it is returned.
      if(num != 0)
      {
        *(int*)ptr = 1;
      }
      return *(int*)ptr;
    }

    internal static void LiveviewSetBodyZoom(FFTCtrlLiveview* e, int lImageZoom)
    {
      uint num = SetLiveViewZoom((CFFCamera*)(*(int*)((IntPtr)e + 44)), lImageZoom, true, false, 10000);
      // The cache is updated only when the camera call returns 0.
      if(num == 0u)
      {
        *(int*)((IntPtr)e + 1048820) = lImageZoom;
      }
    }

    /// <summary>
    /// Where to draw the live image in a frame of frameWidth x frameHeight: the fitted image scaled
    /// by the zoom left to do on the image, shifted so that the zoomed area fills the fitted place
    /// (centred while the body magnifies). Returns 0, or 1 when nothing can be placed.
    /// </summary>
    internal static int LiveviewDrawRect(FFTCtrlLiveview* e, float frameWidth, float frameHeight, float* pTransX, float* pTransY, float* pTransW, float* pTransH)
    {
      double imageWidth;
      double imageHeight;
      if(!Module1.LiveviewFitImage(e, frameWidth, frameHeight, &imageWidth, &imageHeight))
      {
        return 1;
      }
      double scale = *(int*)((IntPtr)e + 1048880) / 100.0;
      double rateX = *(double*)((IntPtr)e + 1048936);
      double rateY = *(double*)((IntPtr)e + 1048928);
      if(*((sbyte*)e + 1048804) != 0)
      {
        int bodyZoom = *(int*)((IntPtr)e + 1048820);
        scale = Math.Max(1.0, bodyZoom > 1 ? scale / bodyZoom : scale);
        rateX = (1.0 - 1.0 / scale) * 0.5;
        rateY = rateX;
      }
      if(scale < 1.0)
      {
        scale = 1.0;
      }
      double width = imageWidth * scale;
      double height = imageHeight * scale;
      *pTransX = (float)((frameWidth - imageWidth) * 0.5 - rateX * width);
      *pTransY = (float)((frameHeight - imageHeight) * 0.5 - rateY * height);
      *pTransW = (float)width;
      *pTransH = (float)height;
      return 0;
    }

    internal static void LiveviewReleaseFrameData(FFTCtrlLiveview* e)
    {
      FFTCtrlLiveview* ptr = (FFTCtrlLiveview*)((IntPtr)e + 1048740);
      // The lock guards the handle at 1048736 so that it is released and cleared only once.
      Module1.EnterLock((BrilanixLRCriticalSection*)ptr);
      uint num = (uint)(*(int*)((IntPtr)e + 1048736));
      if(num != 0u)
      {
        DeleteCameraData((CCameraData*)num);
        *(int*)((IntPtr)e + 1048736) = 0;
      }
      Module1.LeaveLock((BrilanixLRCriticalSection*)ptr);
    }

    /// <summary>
    /// The size of the image fitted into a frame, keeping the aspect of the frames (their pixel size
    /// at 1048944, or 4:3 before the first). False for an empty frame.
    /// </summary>
    internal static bool LiveviewFitImage(FFTCtrlLiveview* e, double frameWidth, double frameHeight, double* pImageWidth, double* pImageHeight)
    {
      if(!(frameWidth > 0) || !(frameHeight > 0))
      {
        return false;
      }
      double aspect;
      int width = *(int*)((IntPtr)e + 1048944);
      int height = *(int*)((IntPtr)e + 1048948);
      if(width > 0 && height > 0)
      {
        aspect = (double)width / height;
      }
      else
      {
        aspect = *(float*)((IntPtr)e + 1048968) / *(float*)((IntPtr)e + 1048972);
      }
      if(frameWidth / frameHeight > aspect)
      {
        *pImageHeight = frameHeight;
        *pImageWidth = frameHeight * aspect;
      }
      else
      {
        *pImageWidth = frameWidth;
        *pImageHeight = frameWidth / aspect;
      }
      return true;
    }

    /// <summary>
    /// Resets the live-view state to its defaults. The pair 4f, 3f is stored twice, and 32769 is
    /// written to two fields.
    /// </summary>
    internal static void LiveviewResetState(FFTCtrlLiveview* e)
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

    /// <summary>
    /// Ends the magnified focus check that LiveviewBeginFocusCheck recorded: the body's focus frame is shown again and
    /// its image zoom goes back to 1. The caller turns the focus check off (SetFocusCheck).
    /// </summary>
    internal static void LiveviewEndFocusCheck(FFTCtrlLiveview* e)
    {
      if(*((sbyte*)e + 1048804) != 0)
      {
        *((sbyte*)e + 1048804) = 0;
        CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
        ShowFocusFrame(camera, 1);
        if(*(int*)((IntPtr)e + 1048820) > 1)
        {
          Module1.LiveviewSetBodyZoom(e, 1);
        }
        Module1.LiveView_SendEvent(e, 1011, 0, true);
      }
    }

    internal static bool jnp(FFTCtrlLiveview* e, LiveViewDispClickOpeMode clickMode)
    {
      bool result = true;
      // 105 is sent before the mode is examined, so every click mode passes through it.
      SendCameraCommand((CFFCamera*)(*(int*)((IntPtr)e + 44)), 105);
      if(clickMode != LiveViewDispClickOpeMode.LIVEVIEW_DISP_CLICK_OPE_MODE_LIVEVIEW_KIRINUKI)
      {
        SetCameraBusyStatus((CFFCamera*)*(int*)((IntPtr)e + 44), 1);
        // If LiveviewReadClickMode fails, the click mode is set to NONE and false is returned.
        if(!Module1.LiveviewReadClickMode(e, (int*)((IntPtr)e + 1049064)))
        {
          Module1.LiveviewSetClickMode(e, LiveViewDispClickOpeMode.LIVEVIEW_DISP_CLICK_OPE_MODE_NONE, true);
          result = false;
        }
      }
      else
      {
        SetClickMode((CFFCamera*)*(int*)((IntPtr)e + 44), 0);
      }
      return result;
    }

    internal static void LiveviewSetClickMode(FFTCtrlLiveview* e, LiveViewDispClickOpeMode clickMode, bool bSendEvent)
    {
      *(int*)((IntPtr)e + 1049064) = (int)clickMode;
      SetClickMode((CFFCamera*)*(int*)((IntPtr)e + 44), (int)clickMode);
      if(bSendEvent)
      {
        Module1.LiveView_SendEvent(e, 1010, (int)clickMode, false);
      }
    }

    internal static void LiveviewSetFocusRangeWidth(FFTCtrlLiveview* e, int width)
    {
      // Sizes are kept odd so that they have a centre pixel. For example, 640 becomes 641, and the
      // half-extent 641/2 = 320 then gives a range of -320..320.
      if(width % 2 == 0)
      {
        width++;
      }
      *(int*)((IntPtr)e + 1048852) = width;
    }

    internal static void LiveviewSetFocusRangeHeight(FFTCtrlLiveview* e, int height)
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
    internal static int LiveviewFocusRangeWidth(FFTCtrlLiveview* e)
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

    internal static int LiveviewFocusRangeMaxX(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048852) / 2;
    }

    internal static int LiveviewFocusRangeMinX(FFTCtrlLiveview* e)
    {
      // Dividing by -2 gives the negative half-extent, which C# truncates toward zero: 641 gives
      // -320.
      return *(int*)((IntPtr)e + 1048852) / -2;
    }

    internal static int LiveviewFocusRangeHeight(FFTCtrlLiveview* e)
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

    internal static int LiveviewFocusRangeMaxY(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048856) / 2;
    }

    internal static int LiveviewFocusRangeMinY(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1048856) / -2;
    }

    internal static int LiveviewAllowedMoveX(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049020);
    }

    internal static int LiveviewAllowedMoveY(FFTCtrlLiveview* e)
    {
      return *(int*)((IntPtr)e + 1049024);
    }

    internal static byte* LiveviewNavFrameBuffer(FFTCtrlLiveviewNav* e)
    {
      // Every navigator accessor ignores e and works on the shared live view.
      return (byte*)Module1.SharedLiveview() + 140;
    }

    internal static int LiveviewNavFrameSizeNoLock(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.SharedLiveview() + 1048716);
    }

    internal static byte* LiveviewNavGetFrame(FFTCtrlLiveviewNav* e, int* pSize, int bCreateNew)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewGetFrame(pt, pSize, bCreateNew);
    }

    internal static void LiveviewNavFreeFrame(FFTCtrlLiveviewNav* e, byte* pData)
    {
      Module1.LiveviewFreeFrame(Module1.SharedLiveview(), pData);
    }

    internal static int LiveviewNavFrameSize(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewFrameSize(pt);
    }

    internal static int LiveviewNavRotation(FFTCtrlLiveviewNav* e)
    {
      return Module1.LiveviewRotation(Module1.SharedLiveview());
    }

    internal static int LiveviewNavPixelWidth(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.SharedLiveview() + 1048944);
    }

    internal static int LiveviewNavPixelHeight(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.SharedLiveview() + 1048948);
    }

    internal static int LiveviewNavFocusPointX(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewFocusPointX(pt);
    }

    internal static int LiveviewNavFocusPointY(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewFocusPointY(pt);
    }

    internal static int LiveviewNavZoom(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.SharedLiveview() + 1048880);
    }

    internal static bool LiveviewNavFocusChecking(FFTCtrlLiveviewNav* e)
    {
      return *((sbyte*)Module1.SharedLiveview() + 1048804) != 0;
    }

    /// <summary>
    /// 1 while the live view runs, so that a new frame follows; 0 while it is stopped.
    /// </summary>
    internal static int LiveviewNavRunning(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.SharedLiveview() + 1048764);
    }

    internal static int LiveviewNavFrameNumber(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewFrameNumber(pt);
    }

    internal static void LiveviewNavEnterLock(FFTCtrlLiveviewNav* e)
    {
      // LiveviewNavEnterLock and LiveviewNavLeaveLock must be called in pairs around the use of the shared data.
      Module1.EnterLock((BrilanixLRCriticalSection*)((IntPtr)Module1.SharedLiveview() + 116));
    }

    internal static void LiveviewNavLeaveLock(FFTCtrlLiveviewNav* e)
    {
      Module1.LeaveLock((BrilanixLRCriticalSection*)((IntPtr)Module1.SharedLiveview() + 116));
    }

    internal static int LiveviewNavZoomStepCount(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewZoomStepCount(pt);
    }

    internal static int LiveviewNavSetZoomStep(FFTCtrlLiveviewNav* e, int pos)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewSetZoomStep(pt, pos);
    }

    internal static int LiveviewNavZoomStep(FFTCtrlLiveviewNav* e)
    {
      FFTCtrlLiveview* pt = Module1.SharedLiveview();
      return Module1.LiveviewZoomStep(pt);
    }
  }
