<?xml version="1.0" encoding="utf-8"?>
<!-- Default stylesheet of the machine assessment report (MAR): one page section per report, from the
     report-list the exporter writes (report/field/item, enum-list for enumerated fields). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/report-list">
    <html>
      <head>
        <title>Machine Assessment Report</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          div.report { page-break-after: always; margin-bottom: 2em; }
          table.fields { border-collapse: collapse; width: 100%; }
          table.fields th { text-align: left; width: 25%; background: #e0e0e0; border: 1px solid #999; padding: 3px; }
          table.fields td { border: 1px solid #999; padding: 3px; white-space: pre-wrap; }
          img { margin: 4px; border: 1px solid #999; }
        </style>
      </head>
      <body>
        <xsl:apply-templates select="report"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="report">
    <div class="report" id="{@id}">
      <h2>
        <xsl:value-of select="field[@name='Machine']/item"/>
      </h2>
      <table class="fields">
        <tr><th>Location</th><td><xsl:value-of select="field[@name='Location']/item"/></td></tr>
        <tr><th>Group</th><td><xsl:value-of select="field[@name='ServiceProviderGroup']/item"/></td></tr>
        <tr><th>Survey date</th><td><xsl:value-of select="field[@name='SurveyDate']/item"/></td></tr>
        <tr><th>Priority</th><td><xsl:apply-templates select="field[@name='Priority']" mode="enum"/></td></tr>
        <tr><th>Fault</th><td><xsl:value-of select="field[@name='Fault']/item"/></td></tr>
        <tr><th>Fault location</th><td><xsl:value-of select="field[@name='FaultLocation']/item"/></td></tr>
        <tr><th>Findings</th><td><xsl:value-of select="field[@name='Findings']/item"/></td></tr>
        <tr><th>Recommendations</th><td><xsl:value-of select="field[@name='Recomendations']/item"/></td></tr>
        <tr><th>Plot summary</th><td><xsl:value-of select="field[@name='PlotSummary']/item"/></td></tr>
        <tr><th>Analyst</th><td><xsl:value-of select="field[@name='AnalystName']/item"/></td></tr>
      </table>
      <xsl:for-each select="field[@isImage='True']/item">
        <img src="{.}" width="{../@imagewidth}" height="{../@imageheight}" alt="image {@index}"/>
      </xsl:for-each>
    </div>
  </xsl:template>

  <xsl:template match="field" mode="enum">
    <xsl:variable name="value" select="item"/>
    <xsl:value-of select="enum-list/enum[@value = $value]"/>
  </xsl:template>
</xsl:stylesheet>
