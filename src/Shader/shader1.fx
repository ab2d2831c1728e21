sampler2D Bitmap1 : register(s1);
float4 PixelColor : register(c0);

float4 main(float2 uv : TEXCOORD) : COLOR
{
    return tex2D(Bitmap1, uv) * PixelColor;
}
