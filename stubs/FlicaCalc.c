/*
 * Stand-in for the maker's native calculation library FlicaCalc.dll (a Windows DLL that cannot be
 * had here). It is not the real refrigerant property data and valve sizing: it gives the program
 * the functions CUtility declares, with simple models whose results follow from the inputs.
 * Units are those CUtility converts to: capacity in W, temperatures in degrees C, pressures in bar.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define NEW_LIQUID 32

/* The texts of Set_MessagesContants, kept for the library's own messages; the last one tells
   that an expansion valve was not calculated. */
static char *messages[27];
#define MESSAGE_CALC_EXPANS 26

/* The constants of Set_NewLiquidContants for the liquid they were given for. */
static struct {
	int liquid;
	float tc_n, t_stat, t_dyn, t0n_dp, t0n_dt, tu_n;
	char dat[3][260];
} new_liquid = { -1 };

/* Range codes of CUtility: 1 lowest evaporating, 5 highest evaporating, 9 lowest condensing and
   2 highest temperature. */
float get_MinMax(float x, float y)
{
	int code = (int)x, liquid = (int)y;

	if (liquid >= NEW_LIQUID && liquid == new_liquid.liquid) {
		switch (code) {
		case 1: return new_liquid.t0n_dp;
		case 5: return new_liquid.t0n_dt;
		case 9: return new_liquid.tu_n;
		case 2: return new_liquid.tc_n;
		}
		return 0;
	}
	switch (code) {
	case 1: return -70.0f + 2.0f * (liquid % 10);
	case 5: return 20.0f - (liquid % 5);
	case 9: return -10.0f + (liquid % 5);
	case 2: return 60.0f + 5.0f * (liquid % 4);
	}
	return 0;
}

/* Capacity in W of one unit of valve size at these conditions. */
static float size_capacity(int liquid, int valve, float tc, float t0, float dp, float tu)
{
	float dh, factor;

	if (dp <= 0)
		return 0;
	/* The enthalpy difference falls as the liquid gets warmer than the evaporator. */
	dh = 160.0f - 1.2f * (tu - t0);
	if (dh < 10.0f)
		dh = 10.0f;
	factor = 1.0f + 0.05f * (liquid % 7) + (valve == 2 ? 0.1f : 0.0f);
	/* The condensing temperature raises the pressure before the valve a little. */
	factor *= 1.0f + 0.002f * (tc - tu);
	return 900.0f * factor * sqrtf(dp) * dh / 124.0f;
}

static const float sizes[] = { 0.3f, 0.5f, 0.7f, 1.0f, 1.5f, 2.0f, 2.5f, 3.0f, 3.5f, 4.5f, 4.75f, 5.0f,
	6.0f, 7.0f, 8.0f, 10.0f, 11.0f, 12.0f, 15.0f, 18.0f, 20.0f, 25.0f };

/* Valve size mode: iExp_sel 2 gives the capacity of the size fOrSize. Otherwise the smallest
   size that reaches fQ0_soll is chosen, with its capacity; none reaches it: size 0. */
void calc_expans(int iMittel, int iEl_Vent, float fQ0_soll, float fTc, float fT0, float fDp, float fTu,
	int iExp_sel, float *qo, float *vg, int iNo_stop, int iMit_fd, float fOrSize)
{
	float c = size_capacity(iMittel, iEl_Vent, fTc, fT0, fDp, fTu);
	size_t i;

	if (iExp_sel == 2) {
		*vg = fOrSize;
		*qo = c * fOrSize;
		return;
	}
	*vg = 0;
	*qo = 0;
	if (c <= 0)
		return;
	for (i = 0; i < sizeof(sizes) / sizeof(sizes[0]); i++) {
		if (c * sizes[i] >= fQ0_soll) {
			*vg = sizes[i];
			*qo = c * sizes[i];
			return;
		}
	}
	if (messages[MESSAGE_CALC_EXPANS] != NULL)
		fprintf(stderr, "%s\n", messages[MESSAGE_CALC_EXPANS]);
}

/* Solenoid valve of flow factor fKv at the pressure drop fDp: fQoIst (in: the requested capacity)
   becomes the valve's capacity, fDpIst the pressure drop the requested capacity causes. Fill type
   1 liquid line, 2 hot gas line, 3 suction gas line. */
void calc_mag(int iMittel, float fTc, float fT0, float fDp, float fTu, int iMagFuellung, float *fQoIst,
	float *fDpIst, float fKv, int iDpIst, float fTh)
{
	float k, soll = *fQoIst;

	switch (iMagFuellung) {
	case 1: k = 60000.0f * (160.0f - 1.2f * (fTu - fT0)) / 124.0f; break;
	case 2: k = 15000.0f * (1.0f + 0.004f * (fTh - fTc)); break;
	case 3: k = 5000.0f * (1.0f + 0.01f * fT0 + 0.03f); break;
	default: *fQoIst = 0; *fDpIst = 0; return;
	}
	k *= 1.0f + 0.03f * (iMittel % 5);
	if (k < 1.0f)
		k = 1.0f;
	*fQoIst = fKv * k * sqrtf(fDp > 0 ? fDp : 0);
	*fDpIst = fKv > 0 ? (soll / (fKv * k)) * (soll / (fKv * k)) : 0;
}

/* Saturation pressure (bar above atmosphere) at fTemperature by the Clausius-Clapeyron relation,
   with the pressure at 0 C of the refrigerant the data file names. */
float get_LiquidPressure(float x, float fTemperature, const char *strFileName)
{
	static const struct { const char *name; float p0; } data[] = {
		{ "R134", 2.93f }, { "R404", 6.10f }, { "R407", 4.60f }, { "R410", 8.00f },
		{ "R507", 6.35f }, { "R22", 4.98f }, { "R717", 4.29f }
	};
	float p0 = 4.0f;
	size_t i;

	for (i = 0; strFileName && i < sizeof(data) / sizeof(data[0]); i++) {
		if (strstr(strFileName, data[i].name) != NULL) {
			p0 = data[i].p0;
			break;
		}
	}
	return x * p0 * expf(2500.0f * (1.0f / 273.15f - 1.0f / (fTemperature + 273.15f))) - 1.013f;
}

void Set_MessagesContants(const char *s0, const char *s1, const char *s2, const char *s3, const char *s4,
	const char *s5, const char *s6, const char *s7, const char *s8, const char *s9, const char *s10,
	const char *s11, const char *s12, const char *s13, const char *s14, const char *s15, const char *s16,
	const char *s17, const char *s18, const char *s19, const char *s20, const char *s21, const char *s22,
	const char *s23, const char *s24, const char *s25, const char *s26)
{
	const char *all[27] = { s0, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16,
		s17, s18, s19, s20, s21, s22, s23, s24, s25, s26 };
	int i;

	for (i = 0; i < 27; i++) {
		free(messages[i]);
		messages[i] = strdup(all[i] ? all[i] : "");
	}
}

void Set_NewLiquidContants(float new_liquid_tc_n, const char *szDat_filename, const char *szDat_filename2,
	const char *szDat_filename3, float fNew_liquid_tStat, float fNew_Liquid_tDyn, float fNew_Liquid_t0n_Dp,
	float fNew_Liquid_t0n_Dt, float fNew_Liquid_tu_n, int iWayOfDpfunCounting, int iWayOfDpfuCounting,
	int iNumKmDruck, int iNumKv_Row, int iNumKv_RoL, int iCoolingLiquid, int iDataUnits)
{
	const char *files[3] = { szDat_filename, szDat_filename2, szDat_filename3 };
	int i;

	new_liquid.liquid = iCoolingLiquid;
	new_liquid.tc_n = new_liquid_tc_n;
	new_liquid.t_stat = fNew_liquid_tStat;
	new_liquid.t_dyn = fNew_Liquid_tDyn;
	new_liquid.t0n_dp = fNew_Liquid_t0n_Dp;
	new_liquid.t0n_dt = fNew_Liquid_t0n_Dt;
	new_liquid.tu_n = fNew_Liquid_tu_n;
	for (i = 0; i < 3; i++) {
		strncpy(new_liquid.dat[i], files[i] ? files[i] : "", sizeof(new_liquid.dat[i]) - 1);
		new_liquid.dat[i][sizeof(new_liquid.dat[i]) - 1] = 0;
	}
}
