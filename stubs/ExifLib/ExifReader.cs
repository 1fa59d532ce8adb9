// Stand-in for the ExifLib library: ExifReader reads the EXIF tags of a JPEG file (the APP1 "Exif" segment:
// TIFF header, IFD0, the Exif sub-IFD and the GPS IFD). ExifTags holds the tags of the Exif 2.2 standard,
// valued by tag number; GPS tags carry 0x10000 on top of their number, as their numbers repeat those of IFD0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ExifLib
{
    public enum ExifTags
    {
        // IFD0
        ImageWidth = 0x100, ImageLength = 0x101, BitsPerSample = 0x102, Compression = 0x103, PhotometricInterpretation = 0x106,
        ImageDescription = 0x10E, Make = 0x10F, Model = 0x110, StripOffsets = 0x111, Orientation = 0x112, SamplesPerPixel = 0x115,
        RowsPerStrip = 0x116, StripByteCounts = 0x117, XResolution = 0x11A, YResolution = 0x11B, PlanarConfiguration = 0x11C,
        ResolutionUnit = 0x128, TransferFunction = 0x12D, Software = 0x131, DateTime = 0x132, Artist = 0x13B, WhitePoint = 0x13E,
        PrimaryChromaticities = 0x13F, JPEGInterchangeFormat = 0x201, JPEGInterchangeFormatLength = 0x202, YCbCrCoefficients = 0x211,
        YCbCrSubSampling = 0x212, YCbCrPositioning = 0x213, ReferenceBlackWhite = 0x214, Copyright = 0x8298,

        // Exif sub-IFD
        ExposureTime = 0x829A, FNumber = 0x829D, ExposureProgram = 0x8822, SpectralSensitivity = 0x8824, ISOSpeedRatings = 0x8827,
        OECF = 0x8828, ExifVersion = 0x9000, DateTimeOriginal = 0x9003, DateTimeDigitized = 0x9004, ComponentsConfiguration = 0x9101,
        CompressedBitsPerPixel = 0x9102, ShutterSpeedValue = 0x9201, ApertureValue = 0x9202, BrightnessValue = 0x9203,
        ExposureBiasValue = 0x9204, MaxApertureValue = 0x9205, SubjectDistance = 0x9206, MeteringMode = 0x9207, LightSource = 0x9208,
        Flash = 0x9209, FocalLength = 0x920A, SubjectArea = 0x9214, MakerNote = 0x927C, UserComment = 0x9286, SubsecTime = 0x9290,
        SubsecTimeOriginal = 0x9291, SubsecTimeDigitized = 0x9292, FlashpixVersion = 0xA000, ColorSpace = 0xA001,
        PixelXDimension = 0xA002, PixelYDimension = 0xA003, RelatedSoundFile = 0xA004, FlashEnergy = 0xA20B,
        SpatialFrequencyResponse = 0xA20C, FocalPlaneXResolution = 0xA20E, FocalPlaneYResolution = 0xA20F,
        FocalPlaneResolutionUnit = 0xA210, SubjectLocation = 0xA214, ExposureIndex = 0xA215, SensingMethod = 0xA217,
        FileSource = 0xA300, SceneType = 0xA301, CFAPattern = 0xA302, CustomRendered = 0xA401, ExposureMode = 0xA402,
        WhiteBalance = 0xA403, DigitalZoomRatio = 0xA404, FocalLengthIn35mmFilm = 0xA405, SceneCaptureType = 0xA406,
        GainControl = 0xA407, Contrast = 0xA408, Saturation = 0xA409, Sharpness = 0xA40A, DeviceSettingDescription = 0xA40B,
        SubjectDistanceRange = 0xA40C, ImageUniqueID = 0xA420,

        // GPS IFD
        GPSVersionID = 0x10000, GPSLatitudeRef = 0x10001, GPSLatitude = 0x10002, GPSLongitudeRef = 0x10003,
        GPSLongitude = 0x10004, GPSAltitudeRef = 0x10005, GPSAltitude = 0x10006, GPSTimeStamp = 0x10007,
        GPSSatellites = 0x10008, GPSStatus = 0x10009, GPSMeasureMode = 0x1000A, GPSDOP = 0x1000B,
        GPSSpeedRef = 0x1000C, GPSSpeed = 0x1000D, GPSTrackRef = 0x1000E, GPSTrack = 0x1000F,
        GPSImgDirectionRef = 0x10010, GPSImgDirection = 0x10011, GPSMapDatum = 0x10012,
        GPSDestLatitudeRef = 0x10013, GPSDestLatitude = 0x10014, GPSDestLongitudeRef = 0x10015,
        GPSDestLongitude = 0x10016, GPSDestBearingRef = 0x10017, GPSDestBearing = 0x10018,
        GPSDestDistanceRef = 0x10019, GPSDestDistance = 0x1001A, GPSProcessingMethod = 0x1001B,
        GPSAreaInformation = 0x1001C, GPSDateStamp = 0x1001D, GPSDifferential = 0x1001E,
    }

    public class ExifReader : IDisposable
    {
        private const int GpsIfd = 0x10000;
        private readonly Dictionary<int, object> tags = new Dictionary<int, object>();
        private byte[] tiff;
        private bool littleEndian;

        public ExifReader(string fileName)
        {
            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                if (reader.ReadByte() != 0xFF || reader.ReadByte() != 0xD8)
                {
                    // A file that is not a JPEG, or one whose Exif segment is not found before the
                    // image data (below), throws a plain Exception in this stub, where ExifLib
                    // throws its own ExifLibException, so a catch of that type alone does not
                    // catch these.
                    throw new Exception("File is not a valid JPEG");
                }

                // Walk the JPEG segments up to the APP1 segment that starts with "Exif\0\0".
                while (tiff == null)
                {
                    if (reader.ReadByte() != 0xFF)
                    {
                        throw new Exception("Unable to locate EXIF content");
                    }

                    byte marker = reader.ReadByte();
                    if (marker == 0xDA || marker == 0xD9)
                    {
                        throw new Exception("Unable to locate EXIF content");
                    }

                    int length = (reader.ReadByte() << 8) | reader.ReadByte();
                    byte[] segment = reader.ReadBytes(length - 2);
                    if (marker == 0xE1 && segment.Length > 14 && Encoding.ASCII.GetString(segment, 0, 6) == "Exif\0\0")
                    {
                        tiff = new byte[segment.Length - 6];
                        Array.Copy(segment, 6, tiff, 0, tiff.Length);
                    }
                }
            }

            littleEndian = tiff[0] == 'I';
            ReadIfd((int)UInt(4), 0);
        }

        public bool GetTagValue<T>(ExifTags tag, out T result)
        {
            object value;
            if (tags.TryGetValue((int)tag, out value) && value is T)
            {
                result = (T)value;
                return true;
            }

            result = default(T);
            return false;
        }

        // The tags are read whole in the constructor; no file stays open.
        public void Dispose()
        {
        }

        private void ReadIfd(int offset, int ifd)
        {
            int count = UShort(offset);
            for (int i = 0; i < count; i++)
            {
                int entry = offset + 2 + (12 * i);
                int tag = UShort(entry);
                if (ifd == 0 && (tag == 0x8769 || tag == 0x8825))
                {
                    ReadIfd((int)UInt(entry + 8), tag == 0x8825 ? GpsIfd : 0);
                    continue;
                }

                tags[ifd + tag] = Value(UShort(entry + 2), (int)UInt(entry + 4), entry + 8);
            }
        }

        // Decodes an entry: text for ASCII, one value for a count of 1, else an array; rationals become doubles.
        private object Value(int type, int count, int field)
        {
            int[] sizes = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };
            int size = type < sizes.Length ? sizes[type] : 1;
            int start = size * count > 4 ? (int)UInt(field) : field;
            if (type == 2)
            {
                return Encoding.ASCII.GetString(tiff, start, count).TrimEnd('\0');
            }

            Array values = null;
            for (int i = 0; i < count; i++)
            {
                int at = start + (i * size);
                object v;
                switch (type)
                {
                    case 3: v = (ushort)UShort(at); break;
                    case 4: v = UInt(at); break;
                    case 5: v = (double)UInt(at) / UInt(at + 4); break;
                    case 8: v = (short)UShort(at); break;
                    case 9: v = (int)UInt(at); break;
                    case 10: v = (double)(int)UInt(at) / (int)UInt(at + 4); break;
                    default: v = tiff[at]; break;
                }

                if (count == 1)
                {
                    return v;
                }

                values = values ?? Array.CreateInstance(v.GetType(), count);
                values.SetValue(v, i);
            }

            return values;
        }

        private int UShort(int at)
        {
            return littleEndian ? tiff[at] | (tiff[at + 1] << 8) : (tiff[at] << 8) | tiff[at + 1];
        }

        private uint UInt(int at)
        {
            return littleEndian ? (uint)(UShort(at) | (UShort(at + 2) << 16)) : (uint)((UShort(at) << 16) | UShort(at + 2));
        }
    }
}
