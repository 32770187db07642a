<?xml version="1.0" encoding="utf-8"?>
<!-- Default stylesheet of the machine assessment summary (MAS/MSR): one table row per report, from the
     report-list the exporter writes (report/field/item, enum-list for enumerated fields). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/report-list">
    <html>
      <head>
        <title>Machine Assessment Summary</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; width: 100%; }
          th { text-align: left; background: #e0e0e0; border: 1px solid #999; padding: 3px; }
          td { border: 1px solid #999; padding: 3px; }
        </style>
      </head>
      <body>
        <h2>Machine Assessment Summary</h2>
        <table>
          <tr>
            <th>Machine</th>
            <th>Location</th>
            <th>Survey date</th>
            <th>Priority</th>
            <th>Fault</th>
            <th>Recommendations</th>
          </tr>
          <xsl:apply-templates select="report"/>
        </table>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="report">
    <xsl:variable name="priority" select="field[@name='Priority']/item"/>
    <tr id="{@id}">
      <td><xsl:value-of select="field[@name='Machine']/item"/></td>
      <td><xsl:value-of select="field[@name='Location']/item"/></td>
      <td><xsl:value-of select="field[@name='SurveyDate']/item"/></td>
      <td><xsl:value-of select="field[@name='Priority']/enum-list/enum[@value = $priority]"/></td>
      <td><xsl:value-of select="field[@name='Fault']/item"/></td>
      <td><xsl:value-of select="field[@name='Recomendations']/item"/></td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
